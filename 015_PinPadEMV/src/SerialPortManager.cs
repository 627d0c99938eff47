using System;
using System.IO.Ports;

namespace PinPadEMV {
    public class SerialPortManager : IDisposable {
        #region Fields

        private SerialPort _serialPort;
        private string _latestRecieved = String.Empty;
        
        #endregion //Fields

        #region Constructors

        public SerialPortManager() {

        }


        /// <summary>
        /// Destructor
        /// </summary>
        ~SerialPortManager() {
            Dispose(false);
        }

        #endregion //Constructors

        #region Properties

        public string PortName { get; set; }

        public int BaudRate { get; set; }
       
        #endregion //Properties

        #region Events & Associated Methods

        public event EventHandler<SerialDataEventArgs> NewSerialDataRecieved;

        /// <summary>
        /// Handles property events for CurrentSerialSettings
        /// </summary>
        /// <param name="sender"> Source of the event </param>
        /// <param name="e"> Event Arguments passed in </param>
        void _currentSerialSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName.Equals("PortName")) {
                UpdateBaudRateCollection();
            }
        }

        /// <summary>
        /// Each event reads everything buffered at that moment and passes it on. A read of zero
        /// bytes raises no event.
        /// </summary>
        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            //Read all the data waiting in the buffer
            int length = _serialPort.BytesToRead;

            byte[] buffer = new Byte[length];

            int readLength = _serialPort.Read(buffer, 0, length);

            if (readLength == 0) { return; }

            if (NewSerialDataRecieved != null)
            {
                NewSerialDataRecieved(this, new SerialDataEventArgs(buffer));
            }
        }

        /// <summary>
        /// Opens a new serial port and starts listening for incoming data
        /// </summary>
        public void StartListening() {
            // Make sure the port is closed before opening a new one
            if (_serialPort != null && _serialPort.IsOpen) {
                _serialPort.Close();
            }

            _serialPort = new SerialPort(PortName, BaudRate);
            _serialPort.DataReceived += _serialPort_DataReceived;
            _serialPort.Open();

        }

        /// <summary>
        /// Method called to handle manual Close calls (from buttons, unrelated forms, etc)
        /// </summary>
        public void StopListening() {
            if (_serialPort != null)
            {
                _serialPort.Close();
            }
        }
        #endregion //Events & Associated Methods


        #region Methods

        void UpdateBaudRateCollection() {
        }
        #endregion //Methods


        #region IDisposable Members

        /// <summary>
        /// Disposes of the serial port properly
        /// </summary>
        public void Dispose() {
            Dispose(true);
        }

        /// <summary>
        /// Gets rid of managed and unmanaged resource
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) {
            if (disposing && _serialPort != null) {
                _serialPort.DataReceived -= _serialPort_DataReceived;
                
            }

            if (_serialPort != null) {
                
                if (_serialPort.IsOpen) { _serialPort.Close(); }
                
                _serialPort.Dispose(); }
        }

        #endregion //IDisposable Members
        #region User Methods

        public void Send(byte[] message) {
            _serialPort.Write(message, 0, message.Length);
        }

            #region Send VX520
        /// <summary>
        /// SerialPort.Write(string) encodes the text with the port's Encoding property, which is
        /// ASCII by default.
        /// </summary>
        public void Send(string message)
            {
                _serialPort.Write(message);
            }
            #endregion

        /// <summary>
        /// Returns false instead of throwing when StartListening has never created a port.
        /// </summary>
        public bool IsOpen() {
            return _serialPort != null && _serialPort.IsOpen;
        }

        #endregion //User Methods
    }
}
