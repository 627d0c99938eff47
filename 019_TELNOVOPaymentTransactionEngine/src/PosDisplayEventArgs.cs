/*
 * Carries one display text string, set through the one-argument constructor or the Text setter and
 * null otherwise.
 */
using System;

namespace TELNOVO.PaymentTransactionEngine
{
    public class PosDisplayEventArgs : EventArgs
    {
        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public PosDisplayEventArgs()
        {

        }

        public PosDisplayEventArgs(string text)
        {
            this._text = text;
        }
    }
}
