/*
 * Keeps five sections of device data points, follows the model's data updates and feeds each new
 * device data set into every UdfDataPoint before raising DataChanged. InitInstance must run after
 * construction: it subscribes to the model, runs the data point creation steps, then wires serial
 * number, error code, month-end date and radio events without null checks. A model update passes
 * through the three-argument SetData, which uses the command's exit code to apply the data, reload
 * from the device or keep the display. Applying runs base.SetData, then ShowData, which assigns
 * data, derives the radio state and raises DataChanged; a generation counter stops assignment
 * loops that re-entrant calls have made outdated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement;
using RadioStates = Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState.RadioStates;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    using Exception = System.Exception;
    using AlbatrosFamMember = Taldetec.Api.Gui.Common.Design.Devices.FamilyCode;
    public partial class CommonDeviceDataManager : DeviceDataManager, IDataManager
    {
        private static readonly Logging.ILogger _log = Logging.LoggerFactory.Inst.GetLogger(typeof(CommonDeviceDataManager));
        private bool _displayRadioModeDialog = false;
        public event EventHandler<DataChangedEventArgs> DataChanged;
        protected CommonSectionGeneral SectionGeneral { get; private set; }
        protected CommonSectionInformation SectionInformation { get; private set; }
        protected CommonSectionConsumption SectionConsumption { get; private set; }
        protected CommonSectionStatistics SectionStatistics { get; private set; }
        protected CommonSectionRadio SectionRadio { get; private set; }
        /// <summary>
        /// The base model viewed as IModel; null when it does not implement that interface, and
        /// InitInstance and OnModelDataChanged dereference it without a check.
        /// </summary>
        protected IModel Model { get { return base.Model as IModel; } }
        public bool IsCloneDataForMultiparameterization { protected get; set; }
        /// <summary>
        /// Debug-logs the old and new value only when the value changes; setting the same value
        /// again is silent.
        /// </summary>
        public bool DisplayRadioModeDialog
        {
            get { return this._displayRadioModeDialog; }
            set
            {
                if (this._displayRadioModeDialog != value)
                {
                    _log.DebugFormat("DisplayRadioModeDialog {0} <- {1}", _displayRadioModeDialog, value);
                    this._displayRadioModeDialog = value;
                }
            }
        }
        /// <summary>
        /// Written both by ShowData from the radio state and by OnShowRadioSettings from RFMode, so
        /// whichever of the two runs last decides the value.
        /// </summary>
        public bool HasRadioSettings { get; protected set; }
        public RadioStates RadioStateValue { get; protected set; }
        /// <summary>
        /// Empty string, never null, when the general section, its serial number data point or that
        /// point's value is missing.
        /// </summary>
        protected virtual string SerialNumberValue
        {
            get
            {
                string serialNum = string.Empty;
                if (this.SectionGeneral != null && this.SectionGeneral.SerialNumber != null && this.SectionGeneral.SerialNumber.Value != null)
                {
                    serialNum = this.SectionGeneral.SerialNumber.Value;
                }
                return serialNum;
            }
        }
        /// <summary>
        /// Result of the last command passed to the three-argument SetData, stored before any
        /// decision. ShowData and AssignDataToPropertyGrids read it later; the two-argument SetData
        /// leaves it as is, so those reads then see the most recent command result.
        /// </summary>
        private CommandFinishedEventArgs _cmdFinishedEvArgs = null;
        /// <summary>
        /// Counts data assignments, so a loop resumed after re-entrant processing can tell that
        /// newer data has been set meanwhile.
        /// </summary>
        private int _assignGeneration = 0;

        /// <summary>
        /// The sections exist from here on, but their data point properties start null until
        /// assigned.
        /// </summary>
        public CommonDeviceDataManager(IDeviceModel model_, IDeviceView view_) : base(model_, view_)
        {
            this._displayRadioModeDialog = false;
            this.CreateSections();
        }
        public void InitInstance()
        {
            // bind to the model
            this.Model.UpdateData += this.OnModelDataChanged;
            this.Model.Communication.CommandStarted += this.OnModelCommandStarted;

            // Create data point(s)
            this.CreateDataPointsGeneral();
            // All creation calls come before the bindings below, which dereference SerialNumber,
            // ErrorCode, DateOfLastMonthEnd, RFMode and RFSystem without null checks.
            this.CreateDataPointsInformation();
            this.CreateDataPointsConsumption();
            this.CreateDataPointsStatistics();
            this.CreateDataPointsRadioSettings();

            // Bind data point event(s)
            this.SectionGeneral.SerialNumber.DataChanged -= this.OnRefreshSerialNumber;
            // Removing before adding keeps exactly one subscription per handler if InitInstance
            // runs more than once; every binding below follows the same pattern.
            this.SectionGeneral.SerialNumber.DataChanged += this.OnRefreshSerialNumber;
            this.SectionGeneral.SerialNumber.SerialNumChanged -= this.OnRefreshChannelSerialNumber;
            this.SectionGeneral.SerialNumber.SerialNumChanged += this.OnRefreshChannelSerialNumber;
            this.SectionGeneral.ErrorCode.ShowErrorStatus -= this.OnShowErrorStatus;
            this.SectionGeneral.ErrorCode.ShowErrorStatus += this.OnShowErrorStatus;

            // A month-end date change that reaches Valid or Invalid status re-runs validation of
            // the monthly statistic points.
            this.SectionStatistics.DateOfLastMonthEnd.DataChanged -= this.OnDateOfLastMonthEndValidation;
            this.SectionStatistics.DateOfLastMonthEnd.DataChanged += this.OnDateOfLastMonthEndValidation;

            // Bind radio setting event(s)
            this.SectionRadio.RFMode.DataChanged -= this.OnShowRadioSettings;
            // RFMode and RFSystem share one handler, which compares only RFMode.
            this.SectionRadio.RFMode.DataChanged += this.OnShowRadioSettings;
            this.SectionRadio.RFSystem.DataChanged -= this.OnShowRadioSettings;
            this.SectionRadio.RFSystem.DataChanged += this.OnShowRadioSettings;
        }
        private void CreateSections()
        {
            this.SectionGeneral = new CommonSectionGeneral();
            this.SectionInformation = new CommonSectionInformation();
            this.SectionConsumption = new CommonSectionConsumption();
            this.SectionStatistics = new CommonSectionStatistics();
            this.SectionRadio = new CommonSectionRadio();
        }
        /// <summary>
        /// Takes the data from the model's current DeviceData and ConfigData; the event args only
        /// carry the command result used for the apply-or-reload decision.
        /// </summary>
        private void OnModelDataChanged(object sender_, CommandFinishedEventArgs evArgs_)
        {
            this.SetData(this.Model.DeviceData, this.Model.ConfigData, evArgs_);
        }
        private void OnModelCommandStarted(object sender_, CommandStartedEventArgs evArgs_)
        {
            // N/A
        }
        /// <summary>
        /// Decision example: null args, or a good exit code without forwarding, apply the passed
        /// sets. A bad exit code does nothing and keeps the current display. A good, forwarded exit
        /// code reloads from the device when data is already loaded; with DeviceDataCollection
        /// still null it applies the passed sets instead.
        /// </summary>
        public virtual void SetData(DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_, CommandFinishedEventArgs evArgs_)
        {
            // Stored first so that ShowData and AssignDataToPropertyGrids see this command's
            // result, even when the data is neither applied nor reloaded.
            this._cmdFinishedEvArgs = evArgs_;

            bool setData = true;
            bool reloadData = false;
            if (this._cmdFinishedEvArgs != null)
            {
                if (!this._cmdFinishedEvArgs.IsExitCodeGood)
                {
                    setData = false;
                }
                else if (this._cmdFinishedEvArgs.IsExitCodeOkForwarded && this.DeviceDataCollection != null)
                {
                    setData = false;
                    reloadData = true;
                }
            }

            if (setData)
            {
                // Update and show data
                this.SetData(deviceData_, configData_);
            }
            else if (reloadData)
            {
                // Reload from device
                this.ReloadData();
            }
        }
        public override void SetData(DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_)
        {
            // Bumped here as well as in AssignCollection, so a loop interrupted by this call stops
            // even when the new collection is null and never reaches AssignCollection. Example: an
            // outer loop holds 4; this call makes it 5, AssignCollection makes it 6, and once
            // DoEvents returns the outer loop sees 4 and exits.
            ++this._assignGeneration;
            base.SetData(deviceData_, configData_);
            this.ShowData();
        }
        /// <summary>
        /// With data, it assigns the data and takes the radio state from it. Without data, it
        /// refreshes UdfDataPoint titles unless the stored command failed, and marks the radio as
        /// NoCompatible. DataChanged reports availability only for a non-null, non-empty
        /// collection, so an empty collection is still assigned but reported as unavailable.
        /// </summary>
        private void ShowData()
        {
            if (this.DeviceDataCollection != null)
            {
            this.SetDataCollection();

                // A temporary RadioStateDataPoint over the collection is used only to read the
                // radio state.
                RadioStateDataPoint radioStateDp = new RadioStateDataPoint { UdfCollection = this.DeviceDataCollection };   // Get RadioState from DeviceData
                this.RadioStateValue = radioStateDp.RadioState;
                // Only AmplitudeShiftKeyingEnabled shows radio settings here; any other state from
                // the data hides them, unlike the no-data branch below.
                this.HasRadioSettings = (this.RadioStateValue == RadioStates.AmplitudeShiftKeyingEnabled);
            }
            else
            {
                if (this._cmdFinishedEvArgs == null || this._cmdFinishedEvArgs.IsExitCodeGood)  // unless command error exists: update title of UdfDataPoints (e.g. reading failed)
                {
                    this.UpdateTitleOfAllControls();
                }
                this.RadioStateValue = RadioStates.NoCompatible;    // There are no RadioSettings available
                this.HasRadioSettings = true; // ... but they are still visible (since part of this view)
            }

            bool isDataAvailable = false;
            if (this.DeviceDataCollection != null && this.DeviceDataCollection.Count > 0)
            {
                isDataAvailable = true;
            }
            this.InvokeDataChanged(new DataChangedEventArgs(isDataAvailable));
        }
        /// <summary>
        /// Data points get the collection before the property grids, and the grids also receive the
        /// stored command result.
        /// </summary>
        private void SetDataCollection()
        {
            this.AssignDataToStandardDeviceData();
            this.AssignDataToPropertyGrids(this._cmdFinishedEvArgs);
        }
        private void AssignDataToStandardDeviceData()
        {
            DeviceDataItemsSet deviceData = this.DeviceDataCollection;
            this.AssignCollection(deviceData);
        }
        /// <summary>
        /// Only the Controls list is refreshed; Conditions and any data points that are not
        /// UdfDataPoint are left alone.
        /// </summary>
        private void UpdateTitleOfAllControls()
        {
            // do nothing
            if (this.Controls == null || this.Controls.Count <= 0)
            {
                return;
            }
            
            // update title of UdfDataPoints
            foreach (IBaseDataPoint iBaseDp in this.Controls)
            {
                UdfDataPoint udfDp = iBaseDp as UdfDataPoint;
                if (udfDp != null)
                {
                    udfDp.UpdateTitle();
                }
            }
        }
        /// <summary>
        /// The handler is copied to a local first so it cannot turn null between the check and the
        /// call.
        /// </summary>
        private void InvokeDataChanged(DataChangedEventArgs evArgs_)
        {
            var handler = this.DataChanged;
            if (handler != null) handler(this, evArgs_);
        }
        /// <summary>
        /// Returns an empty list for null input so callers can call Contains without a null check.
        /// </summary>
        protected List<int> GetChannelNums(DeviceDataItemsSet dataColl_)
        {
            if (dataColl_ == null)
            {
                return new List<int>(0);
            }

            return dataColl_.LogicalDevicesNums;
        }
        /// <summary>
        /// Two passes with identical rules, Conditions first and then Controls. For each
        /// UdfDataPoint the UI is pumped, and the loop exits if newer data was set meanwhile. A
        /// channel missing from the collection is reset to 0, and then the collection is assigned.
        /// Example: with channels 1 and 2 in the collection, a point on channel 3 is first set to
        /// channel 0; channel 0 points are never reset. A null collection yields no channels, so
        /// every point with a positive channel is reset and then gets null. An exception is logged
        /// per point and the loop goes on.
        /// </summary>
        protected void AssignCollection(DeviceDataItemsSet dataColl_)
        {
            IList<IBaseDataPoint> dataPointsExtended = this.Conditions;
            List<int> chnNums = this.GetChannelNums(dataColl_);
            // Captured once for both passes; any SetData or AssignCollection started during
            // DoEvents changes the counter.
            int generation = ++this._assignGeneration;

            if (dataPointsExtended != null)
            {
                for (int i = 0; i < dataPointsExtended.Count; ++i)
                {
                    IBaseDataPoint iBaseDp = dataPointsExtended[i];
                    UdfDataPoint udfDp = iBaseDp as UdfDataPoint;
                    if (udfDp == null) continue;
                    try
                    {
                        // DoEvents processes pending window messages, which may re-enter SetData
                        // before this point continues.
                        Application.DoEvents();
                        // Returns rather than breaks, so the Controls pass is skipped too and the
                        // newer call's assignment stands.
                        if (generation != this._assignGeneration) return;

                        int chNum = udfDp.UdfChannel;
                        if (chNum > 0 && !chnNums.Contains(chNum))
                        {
                            udfDp.SetChannel(0);
                        }
                        udfDp.UdfCollection = dataColl_;
                    }
                    catch (Exception ex)            // after FW upgrade some DataPoints may be referencing UDFs that do not exist anymore
                    {
                        _log.WarnFormat(udfDp.ToString(), ex);
                    }
                }
            }

            IList<IBaseDataPoint> dataPoints = this.Controls;
            if (dataPoints != null)
            {
                for (int i = 0; i < dataPoints.Count; ++i)
                {
                    IBaseDataPoint iBaseDp = dataPoints[i];
                    UdfDataPoint udfDp = iBaseDp as UdfDataPoint;
                    if (udfDp == null) continue;
                    try
                    {
                        Application.DoEvents();
                        if (generation != this._assignGeneration) return;

                        int chNum = udfDp.UdfChannel;
                        if (chNum > 0 && !chnNums.Contains(chNum))
                        {
                            udfDp.SetChannel(0);
                        }
                        udfDp.UdfCollection = dataColl_;
                    }
                    catch (Exception ex)            // after FW upgrade some DataPoints may be referencing UDFs that do not exist anymore
                    {
                        _log.WarnFormat(udfDp.ToString(), ex);
                    }
                }
            }

        }
        /// <summary>
        /// Handles only top-level serial numbers: a data point bound to a channel above 0 is left
        /// to the channel serial number event. Updates the header text, then the window caption
        /// when the view is a Form.
        /// </summary>
        private void OnRefreshSerialNumber(object sender_, EventArgs evArgs_)
        {
            if (this.SectionGeneral == null || this.SectionGeneral.SerialNumber == null)
            {
                return;
            }

            // refresh view header
            IEditorDataPoint editor = this.SectionGeneral.SerialNumber;
            if (editor.UdfChannel > 0)                  // do not refresh for channel SerialNumbers
            {
                return;
            }
            string serialNumValue = editor.Value;

            IDeviceHeader header = this.GetViewHeader();
            if (header != null && header.Value != null)
            {
                // workaround: the serial number of this controller family is shown as zeros
                AlbatrosId albatrosId = null;
                if ((this.Model != null) && (this.Model.ConfigData != null))
                {
                    albatrosId = this.Model.ConfigData.AlbatrosId;
                }
                // For the IcCoBox family the header shows the fixed zero text instead of the read
                // value; the window caption below still uses the read value.
                if ((albatrosId != null) && (albatrosId.FamilyKnown == AlbatrosFamMember.IcCoBox))
                {
                    header.Value.Text = "00000000";
                }
                else
                {
                    header.Value.Text = serialNumValue;
                }
            }

            // refresh titlebar
            string oemSetName = string.Empty;
            if (this.View != null && this.View.Plugin != null)
            {
                oemSetName = this.View.Plugin.OemSetName;
            }
            string oemDevName = this.OemDeviceName();
            string windowCaption;
            // Caption example with serial 12345678: no names gives 12345678; only a set name X
            // gives 12345678 (X); a device name D wins over any set name and gives 12345678 (D).
            if (string.IsNullOrWhiteSpace(oemSetName) && string.IsNullOrWhiteSpace(oemDevName))
            {
                windowCaption = string.Format("{0}", serialNumValue);
            }
            else if (string.IsNullOrWhiteSpace(oemDevName))
            {
                windowCaption = string.Format("{0} ({1})", serialNumValue, oemSetName);
            }
            else
            {
                windowCaption = string.Format("{0} ({1})", serialNumValue, oemDevName);
            }
            Form windowContainer = this.View as Form;
            if (windowContainer != null)
            {
                windowContainer.Text = windowCaption;
            }
        }
        /// <summary>
        /// Channel serial numbers update only the header, with no family substitution and no
        /// caption change.
        /// </summary>
        private void OnRefreshChannelSerialNumber(object sender_, SerialNumberChangedEventArgs evArgs_)
        {
            string serialNumValue = evArgs_.SerialNumberText;

            // refresh view header
            IDeviceHeader header = this.GetViewHeader();
            if (header != null && header.Value != null)
            {
                header.Value.Text = serialNumValue;
            }
        }
        /// <summary>
        /// Empty when there is no device data or model version; otherwise the plugin maps the model
        /// version's id value to a name.
        /// </summary>
        private string OemDeviceName()
        {
            string oemDevName = string.Empty;
            if (this.DeviceDataCollection != null && this.DeviceDataCollection.ModelVersion != null)
            {
                oemDevName = this.View.Plugin.OemDeviceName(this.DeviceDataCollection.ModelVersion.AlbatrosIdValue);
            }
            
            return oemDevName;
        }
        /// <summary>
        /// Acts only when the date's status is Valid or Invalid; other statuses return early.
        /// Months 1 to 12 are called without null checks, while 13 and 14 are optional.
        /// </summary>
        private void OnDateOfLastMonthEndValidation(object sender_, EventArgs evArgs_)
        {
            EditorStateValues status = this.SectionStatistics.DateOfLastMonthEnd.Status;
            if (status != EditorStateValues.Valid && status != EditorStateValues.Invalid)
            {
                return;
            }
            this.SectionStatistics.StatisticValueMonth01.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth02.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth03.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth04.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth05.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth06.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth07.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth08.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth09.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth10.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth11.ValidationFailed();
            this.SectionStatistics.StatisticValueMonth12.ValidationFailed();
            if (this.SectionStatistics.StatisticValueMonth13 != null)
            {
                this.SectionStatistics.StatisticValueMonth13.ValidationFailed();
            }
            if (this.SectionStatistics.StatisticValueMonth14 != null)
            {
                this.SectionStatistics.StatisticValueMonth14.ValidationFailed();
            }
        }
        /// <summary>
        /// Builds the condition RFMode != 0 and sets HasRadioSettings from it, overriding what
        /// ShowData derived from the radio state.
        /// </summary>
        private void OnShowRadioSettings(object sender_, EventArgs evArgs_)
        {
            DataPointCondition isRadioModeON = new DataPointCondition(this.SectionRadio.RFMode, 0, DataPointCondition.ComparisonType.NotEqual);
            this.HasRadioSettings = (isRadioModeON.Result == DataPointCondition.ComparisonResult.True);			// e.g. undefined / unknown RadioMode results in false
        }

        #region IDataManager
        DeviceDataItemsSet IDataManager.DeviceDataCollection { get { return this.DeviceDataCollection; } }
        DeviceDataItemsSet IDataManager.ConfigDataCollection { get { return this.ConfigDataCollection; } }
        bool IDataManager.HasRadioSettings { get { return this.HasRadioSettings; } }
        RadioStates IDataManager.RadioStateValue { get { return this.RadioStateValue; } }
        /// <summary>
        /// Goes straight to the two-argument SetData, so no exit-code check or reload decision
        /// applies here.
        /// </summary>
        void IDataManager.SetData(DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_) { this.SetData(deviceData_, configData_); }
        bool IDataManager.ReloadData() { return this.ReloadData(); }
        #endregion
    }
}
