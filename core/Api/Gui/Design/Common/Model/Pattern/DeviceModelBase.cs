/*
 * Base model for device plugins. It wraps a DeviceComponent, creates a SessionManager in
 * PreCreateControls and subscribes to its command and data events. While a command runs, received
 * identify, device, config and raw data go into temporary fields. When one of five command types
 * finishes with a non-forwarded success, the buffer is saved through FrameworkManager and, if
 * saving does not throw, copied into the live data fields before UpdateData is raised. Session
 * credentials come from program settings through three getters that subclasses override.
 * PreCreateControls must run before PostCreateControls, settings updates or command events,
 * because those use SessionMgr without a null check.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Base.Model.Pattern;
using Taldetec.Api.Gui.Design.Common.Model.Components.Session;
using Taldetec.Api.Gui.Design.Common.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Plugins;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Communication;
using Taldetec.Framework;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace Taldetec.Api.Gui.Design.Common.Model.Pattern {

    public abstract class DeviceModelBase : BaseModel, IDeviceModel {

        #region CTOR

        /// <summary>
        /// A null component is rejected so the plugin id, plugin and help file properties can
        /// dereference _plugin without checks.
        /// </summary>
        protected DeviceModelBase( DeviceComponent component_ ) {
            if( component_ == null ) {
                throw new ArgumentNullException( "component_" );
            }

            this._plugin = component_;
        }

        #endregion // CTOR

        #region IDevice Members

        /// <summary>
        /// Raised through InvokeUpdateData for every finished command. It fires after any buffered
        /// data has been applied.
        /// </summary>
        public event EventHandler<CommandFinishedEventArgs> UpdateData;

        public DeviceCommandForwardData CmdForwardData { get; private set; }

        /// <summary>
        /// Returns null until PreCreateControls creates the session manager, and again after
        /// Dispose clears it.
        /// </summary>
        IPropertyCommunicationEventsSummary IDeviceModel.Communication {
            get {
                if( this.SessionMgr != null ) {
                    return this.SessionMgr.ActionEvents;
                }
                else {
                    return null;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Raw records append here across one command, and ClearTemporaryDataBuffer empties the
        /// list.
        /// </summary>
        protected readonly IList<RawData> _rawDatas = new List<RawData>();
        protected DeviceComponent _plugin = null;
        /// <summary>
        /// The _temp fields hold data received during the current command. _identifyData and
        /// _deviceData hold the applied values that the interface properties expose.
        /// </summary>
        protected DeviceDataItemsSet _tempIdentData = null;
        protected DeviceDataItemsSet _tempDeviceData = null;
        protected DeviceDataItemsSet _tempConfigData = null;
        protected DeviceDataItemsSet _identifyData = null;
        protected DeviceDataItemsSet _deviceData = null;

        protected SessionManager SessionMgr { get; set; }

        /// <summary>
        /// Fallback user name applied when settings credentials are disabled or incomplete.
        /// </summary>
        public string DefaultDeviceName {
            get { return "@AD"; }
        }

        /// <summary>
        /// Fallback password paired with DefaultDeviceName. It is virtual so a device family can
        /// supply its own.
        /// </summary>
        public virtual string DefaultPassword {
            get { return "QQQ"; }
        }

        #endregion

        #region IDeviceModel Members

        /// <summary>
        /// Replaces the live device data directly, bypassing the temporary buffer and any save.
        /// </summary>
        void IDeviceModel.SetExternalDeviceData( DeviceDataItemsSet collection_ ) {
            this._deviceData = collection_;
        }

        /// <summary>
        /// Writes through the explicit interface property because ConfigData has no named field.
        /// </summary>
        void IDeviceModel.SetExternalConfigData( DeviceDataItemsSet collection_ ) {
            ( ( IPropertyConfigData )this ).ConfigData = collection_;
        }

        void IDeviceModel.SetCmdForwardData( DeviceCommandForwardData cmdForwardData_ ) {
            this.CmdForwardData = cmdForwardData_;
        }

        #endregion

        #region IPropertyIdentificationData Members

        DeviceDataItemsSet IPropertyIdentificationData.IdentifyData {
            get {
                return this._identifyData;
            }
        }

        #endregion

        #region IDeviceData Members

        DeviceDataItemsSet IPropertyDeviceData.DeviceData {
            get {
                return this._deviceData;
            }
        }

        /// <summary>
        /// Auto-property behind an explicit interface. SetExternalConfigData and
        /// ApplyTemporaryDataBuffer reach it through a cast to IPropertyConfigData.
        /// </summary>
        DeviceDataItemsSet IPropertyConfigData.ConfigData {
            get;
            set;
        }

        /// <summary>
        /// Only stored here. No code in this class reads or writes it besides the interface.
        /// </summary>
        DeviceDataItemsSet IPropertyDeviceDataForWriteMp.DeviceDataForWriteMp {
            get;
            set;
        }

        #endregion

        #region IPropertyPluginId Members

        int IPropertyPluginId.PluginId {
            get {
                return this._plugin.Id;
            }
        }

        DeviceComponent IPropertyPluginId.Plugin {
            get {
                return this._plugin;
            }
        }

        #endregion

        #region IPropertyHelpFile Members

        string IPropertyHelpFile.HelpFile {
            get {
                return this._plugin.HelpFileName;
            }
        }

        #endregion

        #region Control Management

        [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Cyclomatic complexity is accepted." )]
        public override void PreCreateControls( object sender_, EventArgs evArgs_ ) {
            base.PreCreateControls( sender_, evArgs_ );

            // CmdForwardData is handed to the session at this point, so SetCmdForwardData must be
            // called beforehand to take effect.
            this.SessionMgr = new SessionManager( this._plugin );
            this.SessionMgr.PreCreateControls( sender_, evArgs_, this.CmdForwardData );

            // Identify data wins over device data. For example, with invalid identify data and
            // device data holding a valid id of 1234, the session gets 1234. If neither is valid
            // the id stays 0 and nothing is set.
            ulong deviceId_ = 0;
            if( this._identifyData != null && this._identifyData.AlbatrosId.IsValid ) {
                deviceId_ = this._identifyData.AlbatrosId.Value;
            }
            else if( this._deviceData != null && this._deviceData.AlbatrosId.IsValid ) {
                deviceId_ = this._deviceData.AlbatrosId.Value;
            }
            if( deviceId_ != 0 ) {
                this.SessionMgr.DeviceSession.SetDeviceAlbatrosId( deviceId_ );
            }

            // Handlers are attached only after the session and its device id exist. Events raised
            // before this point are not seen.
            this.SessionMgr.ActionEvents.CommandStarted += new EventHandler<CommandStartedEventArgs>( this.DeviceCommandStarted );
            this.SessionMgr.ActionEvents.CommandFinished += new EventHandler<CommandFinishedEventArgs>( this.DeviceCommandFinished );
            this.SessionMgr.DataEvents.IdentifyDataReceived += new EventHandler<IdentifyDataReceivedEventArgs>( this.IdentifyDataReceived );
            this.SessionMgr.DataEvents.DeviceDataReceived += new EventHandler<DeviceDataReceivedEventArgs>( this.DeviceDataReceived );
            this.SessionMgr.DataEvents.ConfigDataReceived += new EventHandler<ConfigDataReceivedEventArgs>( this.ConfigDataReceived );
            this.SessionMgr.DataEvents.RawDataReceived += new EventHandler<RawDataReceivedEventArgs>( this.RawDataReceived );

            // Subscribes to later settings changes and then applies the current settings at once,
            // so credentials are set before the first command.
            EventManager.UpdateProgramSettings += new EventHandler<ProgramSettingsEventArgs>( this.UpdateProgramSettings );
            ProgramSettings settings_ = Singleton<FrameworkManager>.Inst.ReadProgramSettings();
            this.UpdateProgramSettings( this, new ProgramSettingsEventArgs( settings_ ) );

        }

        /// <summary>
        /// Returns Guid.Empty before PreCreateControls, after Dispose, or when the session manager
        /// has no device session.
        /// </summary>
        public Guid GetSessionId() {
            var sessionId = Guid.Empty;
            if( this.SessionMgr != null && this.SessionMgr.DeviceSession != null ) {
                sessionId = this.SessionMgr.DeviceSession.GetSessionId();
            }
            return sessionId;
        }

        public Guid GetCurrenConnectionId() {
            var connectionId = Guid.Empty;
            if( this.SessionMgr != null && this.SessionMgr.DeviceSession != null ) {
                connectionId = this.SessionMgr.DeviceSession.GetCurrenConnectionId();
            }
            return connectionId;
        }


        /// <summary>
        /// Assumes PreCreateControls already ran. Otherwise SessionMgr is null and this throws.
        /// </summary>
        public override void PostCreateControls( object sender_, EventArgs evArgs_ ) {
            base.PostCreateControls( sender_, evArgs_ );

            this.SessionMgr.PostCreateControls( sender_, evArgs_ );
        }

        #endregion Control Management

        #region User/Credentials Management

        /// <summary>
        /// Base versions throw NotImplementedException. UpdateProgramSettings calls all three, so a
        /// concrete model must override them, as the caloric, module and water classes do.
        /// </summary>
        protected virtual string GetDeviceUserFromSettings( ProgramSettings settings_ ) {
            throw new NotImplementedException();
        }

        protected virtual string GetDevicePasswordFromSettings( ProgramSettings settings_ ) {
            throw new NotImplementedException();
        }

        protected virtual bool GetUseDeviceCredentialsFromSettings( ProgramSettings settings_ ) {
            throw new NotImplementedException();
        }

        #endregion User/Credentials Management

        #region Prv - Methods

        /// <summary>
        /// Called at command start and after each finish so data from one command never leaks into
        /// the next.
        /// </summary>
        protected void ClearTemporaryDataBuffer() {
            this._tempIdentData = null;
            this._tempDeviceData = null;
            this._tempConfigData = null;
            this._rawDatas.Clear();
        }

        /// <summary>
        /// Copies all three references even if a part was not received, so a missing part sets the
        /// live value to null.
        /// </summary>
        protected void ApplyTemporaryDataBuffer() {
            this._identifyData = this._tempIdentData;
            this._deviceData = this._tempDeviceData;
            ( ( IPropertyConfigData )this ).ConfigData = this._tempConfigData;
        }

        /// <summary>
        /// Device data is saved first as a scan report. Raw data and configuration are saved only
        /// when the returned report id is positive. A non-positive id still returns true. Any
        /// exception returns false, which stops the apply step.
        /// </summary>
        protected bool SaveTemporaryDataBuffer() {
            var result = true;
            try {
                var manager = Singleton<FrameworkManager>.Inst;
                var scanReportId = manager.SaveThisData( this._tempDeviceData, EDeviceDataType.ScanReport );
                if( scanReportId > 0 ) {
                    manager.SaveThisRawData( this._rawDatas, scanReportId );
                    manager.SaveThisData( this._tempConfigData, EDeviceDataType.Configuration );
                }
            }
            catch( System.Exception ) {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The handler is copied to a local before the null check so an unsubscribe between check
        /// and call cannot cause a null invocation.
        /// </summary>
        public void InvokeUpdateData( CommandFinishedEventArgs evArgs_ ) {
            EventHandler<CommandFinishedEventArgs> handler = this.UpdateData;
            if( handler != null ) {
                handler( this, evArgs_ );
            }
        }

        #endregion

        #region Event Management

        #region Credentials Control

        /// <summary>
        /// Null settings leave the credentials unchanged. Settings credentials are used only when
        /// the flag is set and both user and password are non-empty. For example, flag true, user
        /// set and password empty falls back to the defaults.
        /// </summary>
        protected void UpdateProgramSettings( object sender_, ProgramSettingsEventArgs evArgs_ ) {
            ProgramSettings settings_ = evArgs_.Settings;
            if( settings_ == null ) {
                return;
            }

            bool useSettingsCredentials_ = this.GetUseDeviceCredentialsFromSettings( settings_ );
            string devUser_ = this.GetDeviceUserFromSettings( settings_ );
            string devPassword_ = this.GetDevicePasswordFromSettings( settings_ );

            if( useSettingsCredentials_ && !string.IsNullOrEmpty( devUser_ ) && !string.IsNullOrEmpty( devPassword_ ) ) {
                this.SessionMgr.DeviceSession.UserName = devUser_;
                this.SessionMgr.DeviceSession.UserPassword = devPassword_;
            }
            else {
                this.SessionMgr.DeviceSession.UserName = this.DefaultDeviceName;
                this.SessionMgr.DeviceSession.UserPassword = this.DefaultPassword;
            }
        }

        #endregion Credentials Control

        #region Communication Control

        /// <summary>
        /// Starts each command with an empty buffer.
        /// </summary>
        protected void DeviceCommandStarted( object sender_, CommandStartedEventArgs evArgs_ ) {

            this.ClearTemporaryDataBuffer();

        }

        /// <summary>
        /// Saving and applying happen only for a successful, non-forwarded exit of one of the
        /// listed command types. UpdateData is raised in every case, and the device list refresh is
        /// requested only when the data was applied.
        /// </summary>
        protected void DeviceCommandFinished( object sender_, CommandFinishedEventArgs evArgs_ ) {

            bool completeListRefresh = false;
            if( evArgs_.Exit == Components.Notification.InteractionExit.Success && !evArgs_.IsExitCodeOkForwarded ) {
                if( evArgs_.Command.CommandType == ECommandType.IdentifyAbsolute ||
                    evArgs_.Command.CommandType == ECommandType.IdentifyQuick ||
                    evArgs_.Command.CommandType == ECommandType.LoadDeviceParameter ||
                    evArgs_.Command.CommandType == ECommandType.MpWriteSensor ||
                    evArgs_.Command.CommandType == ECommandType.ChangeDeviceName ) {
                    if( this.SaveTemporaryDataBuffer() ) {
                        this.ApplyTemporaryDataBuffer();
                        completeListRefresh = true;
                    }
                }
            }

            // Applying before raising means UpdateData subscribers already see the new live data.
            this.InvokeUpdateData( evArgs_ );
            if( completeListRefresh ) {
                EventManager.InvokeRefreshDeviceList( this, EventArgs.Empty );
            }

            // Cleared even after applying, since the live fields now hold the references.
            this.ClearTemporaryDataBuffer();

        }

        /// <summary>
        /// Each identify, device or config event replaces the previous buffered value, so only the
        /// last one per command is kept. Raw data is appended instead.
        /// </summary>
        protected void IdentifyDataReceived( object sender_, IdentifyDataReceivedEventArgs evArgs_ ) {
            this._tempIdentData = evArgs_.Data;
        }

        protected void DeviceDataReceived( object sender_, DeviceDataReceivedEventArgs evArgs_ ) {
            this._tempDeviceData = evArgs_.Data;
        }

        protected void ConfigDataReceived( object sender_, ConfigDataReceivedEventArgs evArgs_ ) {
            this._tempConfigData = evArgs_.Data;
        }

        protected void RawDataReceived( object sender_, RawDataReceivedEventArgs evArgs_ ) {
            this._rawDatas.Add( evArgs_.Data );
        }

        #endregion Communication Control

        #endregion Event Management

        #region IDisposable Members

        /// <summary>
        /// Releases the COM port for the session id, then disposes and clears the session manager.
        /// The settings handler is removed with a new delegate, which works because delegate
        /// equality compares target and method.
        /// </summary>
        public override void Dispose() {
            base.Dispose();

            if( this.SessionMgr != null ) {
                ComManager.Inst.ReleaseComPort( this.SessionMgr.DeviceSession.GetSessionId() );
                this.SessionMgr.Dispose();
                this.SessionMgr = null;
            }

            EventManager.UpdateProgramSettings -= new EventHandler<ProgramSettingsEventArgs>( this.UpdateProgramSettings );
        }

        #endregion
    }
}
