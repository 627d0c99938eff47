/*
 * Base for send targets; Send does nothing unless overridden.
 */
using Crc16;
using Logger;

namespace PinPadEMV.Class
{
    public class Target
    {
        public virtual void Send(byte[] data)
        { }
    }
}
