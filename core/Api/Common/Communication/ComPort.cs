using System;
using System.IO.Ports;
using System.Threading;

namespace Taldetec.Api.Common.Communication
{
    /// <summary>
    /// A serial port driven by port settings: setting Settings hands the values on to the port
    /// through UpdateSetting. The communication classes read and write through this port.
    /// </summary>
    public class ComPort : SerialPort
    {
        #region fields
        private ComPortSettingsBase _settings;
        private SerialDataReceivedEventHandler _dataReceived;
        private Timer _poll;
        #endregion fields

        #region events
        /// <summary>
        /// Mono's serial port raises no DataReceived: off Windows the open port is polled and the
        /// event raised while bytes wait.
        /// </summary>
        public new event SerialDataReceivedEventHandler DataReceived
        {
            add
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    base.DataReceived += value;
                else
                    _dataReceived += value;
            }
            remove
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    base.DataReceived -= value;
                else
                    _dataReceived -= value;
            }
        }
        #endregion events

        #region properties
        public ComPortSettingsBase Settings
        {
            get { return _settings; }
            set
            {
                _settings = value;
                UpdateSetting();
            }
        }

        /// <summary>
        /// The link mode kept in the settings; 0 without settings.
        /// </summary>
        public int Mode
        {
            get { return _settings != null ? _settings.Mode : 0; }
            set
            {
                if (_settings != null)
                {
                    _settings.Mode = value;
                }
            }
        }

        public bool IsOpened
        {
            get { return IsOpen; }
        }

        /// <summary>
        /// True when there are settings naming a port.
        /// </summary>
        public virtual bool Valid
        {
            get { return _settings != null && !string.IsNullOrEmpty(_settings.PortName); }
        }
        #endregion properties

        #region methods
        public new void Open()
        {
            base.Open();
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                _poll = new Timer(Poll, null, 5, 5);
        }

        public new void Close()
        {
            if (_poll != null)
            {
                _poll.Dispose();
                _poll = null;
            }
            base.Close();
        }

        private void Poll(object state_)
        {
            SerialDataReceivedEventHandler handler = _dataReceived;
            try
            {
                if (handler != null && IsOpen && BytesToRead > 0)
                    handler(this, null);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Hands port name and read timeout on to the port; derived ports hand on their own
        /// values. Does nothing while the settings are not valid.
        /// </summary>
        protected virtual void UpdateSetting()
        {
            if (!Valid)
                return;

            bool reOpen = IsOpen;
            if (reOpen)
                Close();

            PortName = _settings.PortName;
            ReadTimeout = _settings.ReadTimeout;

            if (reOpen)
                Open();
        }
        #endregion methods
    }
}
