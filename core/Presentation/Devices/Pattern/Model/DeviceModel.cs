using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Plugins;
using Taldetec.Framework;
using Taldetec.Presentation.Common.Pattern.Model;
using Taldetec.Presentation.Devices.Pattern.Model.Interfaces;
using System;
using System.Collections.Generic;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    /// <summary>
    /// Base class with common device model functionality.
    /// </summary>
    internal abstract class DeviceModel
        : CommonModel, IDeviceModel
    {
        #region Data

        /// <summary>
        /// The _temp sets are filled by data events while a command runs. The published sets below
        /// are replaced only after a successful identify or read command has been saved.
        /// </summary>
        private readonly DeviceComponent _plugin;
        private IDeviceSessionBuilder _monitor;
        private DeviceDataItemsSet _tempIdentData;
        private DeviceDataItemsSet _tempDeviceData;
        private DeviceDataItemsSet _tempConfigData;

        private Api.Common.NewCommands.DeviceCommandForwardData _tempCmdForwardData;

        private DeviceDataItemsSet _identifyData;
        private DeviceDataItemsSet _deviceData;
        private DeviceDataItemsSet _configData;

        #endregion //data

        #region public Events

        private EventHandler<ModelDataEventArgs> _updateDataEventHandler;

        /// <summary>
        /// Removing a handler when none is attached is ignored.
        /// </summary>
        event EventHandler<ModelDataEventArgs> IDeviceModel.UpdateData
        {
            add { _updateDataEventHandler += value; }
            remove
            {
                if (_updateDataEventHandler != null)
                {
                    _updateDataEventHandler -= value;
                }
            }
        }

        private void InvokeUpdateData()
        {
            // The handler is copied locally so it cannot become null between the check and the
            // call.
            EventHandler<ModelDataEventArgs> evt = this._updateDataEventHandler;
            if (evt != null)
            {
                // Arguments carry the published sets, so subscribers see the last successfully
                // saved data. Before the first success these are null.
                ModelDataEventArgs e = new ModelDataEventArgs(_identifyData, _deviceData, _configData);
                evt(this, e);
            }
        }

        #endregion // public Events

        #region public properties

        /// <summary>
        /// Exposes the device monitor interface.
        /// </summary>
        public IDeviceInteractionEvents Communication
        {
            get { return this.Monitor.InteractionEvents; }
        }

        /// <summary>
        /// Exposes the device monitor interface.
        /// </summary>
        public IPluginInformation PluginInfo
        {
            get { return this.Monitor; }
        }

        /// <summary>
        /// Exposes the device monitor session interface.
        /// </summary>
        public DeviceSession Session
        {
            // _monitor is null until CreateInstance runs, so Session, Guard, Monitor,
            // Communication and PluginInfo are only usable after it.
            get { return this._monitor.DevSession; }
        }

        /// <summary>
        /// Exposes the device monitor guard interface.
        /// </summary>
        public IDeviceSessionBuilder Guard
        {
            get { return this._monitor; }
        }

        /// <summary>
        /// Reads the device plugin component.
        /// </summary>
        public DeviceComponent Plugin
        {
            get { return this._plugin; }
        }

        /// <summary>
        /// Read the plugin's associated help file name, if available, otherwise empty string.
        /// </summary>
        public string HelpFile
        {
            get { return this._plugin.HelpFileName; }
        }

        #endregion // public properties

        #region protected properties

        /// <summary>
        /// Exposes the internal device monitor interface.
        /// </summary>
        protected IDeviceSessionBuilder Monitor
        {
            get { return this._monitor; }
        }

        #endregion // protected properties

        #region constants

        /// <summary>
        /// Session login used when the heat device option is off or when its user name or password
        /// is empty.
        /// </summary>
        public static string DefaultDeviceName
        {
            get { return "@AD"; }
        }

        public static string DefaultPassword
        {
            get { return "QQQ"; }
        }

        #endregion // constants

        #region Data

        /// <summary>
        /// Raw data accumulates across one command and is cleared at its start and end.
        /// </summary>
        private readonly IList<RawData> _rawDatas = new List<RawData>();

        #endregion //data

        #region constructor

        /// <summary>
        /// Initialises the common device model.
        /// </summary>
        /// <param name="deviceComponent_">Device plugin to manage device communication with.</param>
        /// <param name="cmdForwardData_">An optional container to store command and data while refreshing device list.</param>
        internal DeviceModel(DeviceComponent deviceComponent_, Api.Common.NewCommands.DeviceCommandForwardData cmdForwardData_ = null)
        {
            // Parameter must not be null
            if (deviceComponent_ == null)
            {
                throw new ArgumentNullException("deviceComponent_", "The device component must not be null!");
            }

            this._plugin = deviceComponent_;

            // not mandatory could either be null or contain some data
            _tempCmdForwardData = cmdForwardData_;
        }

        #endregion // constructor

        #region protected methods

        /// <summary>
        /// The monitor must exist before its events are hooked. Settings are applied last so the
        /// session gets the configured or default login at once, without waiting for a settings
        /// change event.
        /// </summary>
        protected override void CreateInstance()
        {
            base.CreateInstance();

            // Create device monitor.
            _monitor = new DeviceSessionBuilder(this._plugin, _tempCmdForwardData);

            // Hook into required device events.
            this.Monitor.InteractionEvents.CommandStarted += new EventHandler<CommandStartedEventArgs>(this.DeviceCommandStarted);
            this.Monitor.InteractionEvents.CommandFinished += new EventHandler<CommandFinishedEventArgs>(this.DeviceCommandFinished);
            this.Monitor.DataEvents.IdentifyDataReceived += new EventHandler<IdentifyDataEventArgs>(this.IdentifyDataReceived);
            this.Monitor.DataEvents.DeviceDataReceived += new EventHandler<DeviceDataEventArgs>(this.DeviceDataReceived);
            this.Monitor.DataEvents.ConfigDataReceived += new EventHandler<ConfigDataEventArgs>(this.ConfigDataReceived);
            this.Monitor.DataEvents.RawDataReceived += new EventHandler<RawDataEventArgs>(this.RawDataReceived);

            EventManager.UpdateProgramSettings += new EventHandler<ProgramSettingsEventArgs>(this.UpdateProgramSettings);
            Api.Settings.BusinessObjects.ProgramSettings settings = FrameworkManager.Inst.ReadProgramSettings();
            // The current settings are pushed through the same handler that later changes use.
            UpdateProgramSettings(this, new ProgramSettingsEventArgs(settings));
        }

        protected override void DestroyInstance()
        {
            EventManager.UpdateProgramSettings -= new EventHandler<ProgramSettingsEventArgs>(this.UpdateProgramSettings);
            if (this._monitor != null)
            {
                this.Monitor.InteractionEvents.CommandStarted -= new EventHandler<CommandStartedEventArgs>(this.DeviceCommandStarted);
                this.Monitor.InteractionEvents.CommandFinished -= new EventHandler<CommandFinishedEventArgs>(this.DeviceCommandFinished);
                this.Monitor.DataEvents.IdentifyDataReceived -= new EventHandler<IdentifyDataEventArgs>(this.IdentifyDataReceived);
                this.Monitor.DataEvents.DeviceDataReceived -= new EventHandler<DeviceDataEventArgs>(this.DeviceDataReceived);
                this.Monitor.DataEvents.ConfigDataReceived -= new EventHandler<ConfigDataEventArgs>(this.ConfigDataReceived);
                this.Monitor.DataEvents.RawDataReceived -= new EventHandler<RawDataEventArgs>(this.RawDataReceived);
            }
            base.DestroyInstance();
        }

        #endregion // protected methods

        #region private methods

        /// <summary>
        /// Only the per-command buffers are reset; the published sets are untouched.
        /// </summary>
        private void ClearTemporaryDataBuffer()
        {
            this._tempIdentData = null;
            this._tempDeviceData = null;
            this._tempConfigData = null;
            _rawDatas.Clear();
        }

        /// <summary>
        /// All three sets are replaced together, including nulls. An identify command that sent no
        /// config data leaves _configData null afterwards.
        /// </summary>
        private void ApplyTemporaryDataBuffer()
        {
            this._identifyData = this._tempIdentData;
            this._deviceData = this._tempDeviceData;
            this._configData = this._tempConfigData;
        }

        /// <summary>
        /// Returns false only when saving throws, and any exception is treated as failure. A device
        /// data id of 0 or less skips the raw and config saves but still returns true, so the
        /// buffer is applied anyway.
        /// </summary>
        private bool SaveTemporaryDataBuffer()
        {
            bool bResult = true;
            try
            {
                // Save the 'device' data with its associated 'raw' data sets first.
                FrameworkManager fm = FrameworkManager.Inst;
                int devDataId = fm.SaveThisData(this._tempDeviceData, Api.Device.Interfaces.EDeviceDataType.Device);
                if (devDataId > 0)
                {
                    // Raw data is linked to the id of the device data saved just before, which is
                    // why device data goes first.
                    fm.SaveThisRawData(_rawDatas, devDataId);

                    // Save the configuration data last in order to capture the latest
                    // valid device settings.
                    fm.SaveThisData(this._tempConfigData, Api.Device.Interfaces.EDeviceDataType.Config);
                }
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Handle the event that the program settings have changed.
        /// </summary>
        /// <param name="sender_">Sender object.</param>
        /// <param name="evArgs_">Event data.</param>
        private void UpdateProgramSettings(object sender_, ProgramSettingsEventArgs evArgs_)
        {
            // Null settings leave the current session login unchanged.
            if (evArgs_.Settings != null)
            {
                // The configured login is used only when the option is on and both user name and
                // password are non-empty.
                if (((evArgs_.Settings.OptUseDeviceAndPwdHeat) && (!string.IsNullOrEmpty(evArgs_.Settings.OptDeviceUserHeat)) && (!string.IsNullOrEmpty(evArgs_.Settings.OptDevicePwdHeat))))
                {
                    this.Monitor.SetSessionDeviceName(evArgs_.Settings.OptDeviceUserHeat);
                    this.Monitor.SetSessionDevicePassword(evArgs_.Settings.OptDevicePwdHeat);
                }
                else
                {
                    // The defaults if option 'use device password' has not been selected.
                    this.Monitor.SetSessionDeviceName(DefaultDeviceName);
                    this.Monitor.SetSessionDevicePassword(DefaultPassword);
                }
            }
        }

        /// <summary>
        /// Handle the event that a device command has been started.
        /// </summary>
        /// <param name="sender_">Event sender object.</param>
        /// <param name="evArgs_">Event data.</param>
        private void DeviceCommandStarted(object sender_, CommandStartedEventArgs evArgs_)
        {
            // Clear the cached device data.
            ClearTemporaryDataBuffer();
        }

        /// <summary>
        /// Handle the event that a device command has finished.
        /// </summary>
        /// <param name="sender_">Event sender object.</param>
        /// <param name="evArgs_">Event data.</param>
        private void DeviceCommandFinished(object sender_, CommandFinishedEventArgs evArgs_)
        {
            // Only successful identify or temp-data reads are saved and published. Failed or other
            // commands publish nothing new.
            if (evArgs_.Exit == BaseInteractionExit.Success)
            {
                // Command was successful..
                if ((evArgs_.Command.CommandType == Api.Common.Commands.ECommandType.DEV_IDENTIFY)
                || (evArgs_.Command.CommandType == Api.Common.Commands.ECommandType.DEV_READ_TEMP_DATA))
                {
                    // Copy the latest data sets.
                    if (SaveTemporaryDataBuffer() == true)
                    {
                        ApplyTemporaryDataBuffer();
                    }
                }
            }

            // Raised after every command, whatever its outcome, with the currently published sets.
            // Clearing the buffer afterwards leaves the published sets intact, since only the
            // fields are reset.
            InvokeUpdateData();

            // Refresh device lists that display the device name.
            EventManager.InvokeRefreshDeviceList(this, EventArgs.Empty);

            // Clear the cached device data.
            ClearTemporaryDataBuffer();
        }

        /// <summary>
        /// Handle the event that new identify information has been received from th device.
        /// </summary>
        /// <param name="sender_">Event sender object.</param>
        /// <param name="evArgs_">Event data.</param>
        private void IdentifyDataReceived(object sender_, IdentifyDataEventArgs evArgs_)
        {
            // A later set of the same kind within one command replaces the earlier one, unlike raw
            // data, which is collected.
            this._tempIdentData = evArgs_.Data;
        }

        /// <summary>
        /// Handle the event that new device information has been received from th device.
        /// </summary>
        /// <param name="sender_">Event sender object.</param>
        /// <param name="evArgs_">Event data.</param>
        private void DeviceDataReceived(object sender_, DeviceDataEventArgs evArgs_)
        {
            this._tempDeviceData = evArgs_.Data;
        }

        /// <summary>
        /// Handle the event that new configuration information has been received from th device.
        /// </summary>
        /// <param name="sender_">Event sender object.</param>
        /// <param name="evArgs_">Event data.</param>
        private void ConfigDataReceived(object sender_, ConfigDataEventArgs evArgs_)
        {
            this._tempConfigData = evArgs_.Data;
        }

        private void RawDataReceived(object sender_, RawDataEventArgs evArgs_)
        {
            _rawDatas.Add(evArgs_.Data);
        }

        #endregion // private methods
    }

    /// <summary>
    /// IdentifyData is private, so only device and config data are readable by receivers.
    /// </summary>
    public class ModelDataEventArgs : EventArgs
    {
        internal DeviceDataItemsSet ConfigData { get; private set; }
        internal DeviceDataItemsSet DeviceData { get; private set; }
        private DeviceDataItemsSet IdentifyData { get; set; }

        public ModelDataEventArgs(DeviceDataItemsSet identifyDataCollection_, DeviceDataItemsSet deviceDataCollection_, DeviceDataItemsSet configDataCollection_)
        {
            this.IdentifyData = identifyDataCollection_;
            this.DeviceData = deviceDataCollection_;
            this.ConfigData = configDataCollection_;
        }
    }
}
