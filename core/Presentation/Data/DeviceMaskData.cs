/*
 * Factory data for a device screen. Alongside the main form it holds the device plugin, the device
 * data set, the configuration data set and optional command-forwarding data. All of it is set once
 * in a constructor and read through the IDeviceMaskData interface members only. The sealed class
 * cannot be extended.
 */
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Data.Interfaces;
using System.Windows.Forms;

namespace Taldetec.Presentation.Data
{
    public sealed class DeviceMaskData : UiFactoryData, IDeviceMaskData
    {
        #region IDeviceMaskData Member

        DeviceComponent IDeviceMaskData.Plugin
        {
            get
            {
                return _plugin;
            }
        }

        DeviceDataItemsSet IDeviceMaskData.DeviceData
        {
            get
            {
                return _deviceData;
            }
        }

        DeviceDataItemsSet IDeviceMaskData.ConfigData
        {
            get
            {
                return _configData;
            }
        }

        DeviceCommandForwardData IDeviceMaskData.CmdForwardData
        {
            get
            {
                return _cmdForwardData;
            }
        }
        #endregion
        #region [Property]

        /// <summary>
        /// Readonly and null unless the full constructor receives a value, so readers of
        /// CmdForwardData must handle null.
        /// </summary>
        private readonly DeviceCommandForwardData _cmdForwardData = null;
        #endregion
        #region [Variables]

        private readonly DeviceComponent _plugin;
        private readonly DeviceDataItemsSet _deviceData;
        private readonly DeviceDataItemsSet _configData;
        #endregion

        #region [Constructor]

        /// <summary>
        /// Plugin-only form: both data sets and the forwarding data stay null, so interface readers
        /// get null for them.
        /// </summary>
        public DeviceMaskData(Form mainForm_, DeviceComponent plugin_) : base(mainForm_)
        {
            _plugin = plugin_;
            _deviceData = null;
            _configData = null;
        }

        /// <summary>
        /// The forwarding data is optional and defaults to null; the data sets are stored as given,
        /// null included.
        /// </summary>
        public DeviceMaskData(Form mainForm_, DeviceComponent plugin_, DeviceDataItemsSet deviceDataSet_,
            DeviceDataItemsSet configDataSet_, DeviceCommandForwardData cmdForwardData_ = null) : base(mainForm_)
        {
            _plugin = plugin_;
            _deviceData = deviceDataSet_;
            _configData = configDataSet_;
            _cmdForwardData = cmdForwardData_;
        }

        #endregion
    }
}
