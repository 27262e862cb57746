using System.IO.Ports;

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
        #endregion fields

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
