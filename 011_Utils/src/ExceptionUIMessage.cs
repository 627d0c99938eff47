/*
 * Exception that carries, besides its Message and optional inner exception, a separate UIMessage
 * text for display to the user.
 */
using System;

using System.Windows.Forms;

namespace Utils
{
    public class ExceptionUIMessage: System.Exception 
	{
		public string UIMessage;

        public ExceptionUIMessage(string Message, string sUIMsg)
            : base(Message)
		{
			UIMessage=sUIMsg;
        }

        public ExceptionUIMessage(string Message, string sUIMsg, System.Exception E)
            : base(Message, E)
		{
			UIMessage=sUIMsg;
		}
    }
}
