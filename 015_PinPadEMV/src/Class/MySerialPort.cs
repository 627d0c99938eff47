/*
 * Wraps a SerialPort made from a port name, either at 115200 baud with 60-second read and write
 * timeouts or at a caller-given baud rate with SerialPort's default timeouts. Close and Dispose
 * both dispose the port, and the Flag handler sets Flag true only for an Eof event.
 */
using System;
using System.IO.Ports;

namespace PinPadEMV.Class
{
    public class MySerialPort:IDisposable
    {
        private const int DefaultBaudRate = 115200;

        public SerialPort Port { get; set; }
        public bool KeepOpen { get; set; }
        public bool Flag { get; set; }

        public MySerialPort(string port)
        {
            Port = new SerialPort(port,DefaultBaudRate);

            Port.ReadTimeout = 60000;
            Port.WriteTimeout = 60000;
        }

        public MySerialPort(string port, int baudRate)
        {
            Port = new SerialPort(port, baudRate);
        }

        private void MySerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            Flag=e.EventType==SerialData.Eof;
        }

        public void Close()
        {
            Port.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposed)
        {
            if (Port != null) 
                Port.Dispose();
        }

    }
}
