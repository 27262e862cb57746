/*
 * Ties a heat meter's device view to its model. Nothing is shown until the form's Shown event
 * creates the data points. These wrap the editor controls on the general, information, consumption
 * and statistics pages, and all go into the shared Controls list. Model UpdateData events flow
 * into SetData, which swaps the device and config collections through the base class and then
 * calls ShowData. ShowData pushes device data into every data point, rebuilds the header's logical
 * device list and binds the property grid. Channel switches ask before discarding unsaved edits.
 * Read and write commands are checked, or cancelled, as they start executing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Design.Base.Common;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.Tools;
using Taldetec.Data.Editors.Events;
using Taldetec.Framework;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Common.Pattern.DataManager.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints.Interfaces;
using Taldetec.Presentation.Devices.Controls;
using Taldetec.Presentation.Devices.Container;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.heat.EditorPages.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.Presenter.Data_Management.Data_Points.Page_General;
using Taldetec.Presentation.Devices.heat.Pattern.Presenter.Data_Management.Data_Points.Page_Information;
using Taldetec.Presentation.Devices.heat.Pattern.Model.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
using Taldetec.Presentation.Devices.Pattern.DataPoints.Interfaces;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Presentation.Devices.Pattern.Presenter;
using Taldetec.Presentation.Devices.Pattern.View.Interfaces;
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;
using Taldetec.Presentation.Pattern.View.Interfaces;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Commands.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    using Exception = System.Exception;
    /// <summary>
    /// Presenter-side data manager for the heat device. DeviceDataCollection, ConfigDataCollection,
    /// Controls, SelectedChannel and the three-argument SetData are used here but not declared
    /// here; they come from DeviceDataManager.
    /// </summary>
    internal class HeatDataManager : DeviceDataManager, IHeatDataManager
    {
        #region private data

        /// <summary>
        /// One logger shared by every instance, used for channel-switch traces, reload failures,
        /// device errors and per-data-point warnings.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(HeatDataManager));

        /// <summary>
        /// Stays false until OnInitializeDataPoints has created the data point fields. ShowData
        /// returns at once while it is false, because those fields are still null before then.
        /// </summary>
        private bool _isInitializedDataPoints;

        /// <summary>
        /// Last command seen by OnExecutingDeviceCommand, kept after the command has run. It is
        /// null when the sender was not an IDeviceCommand. ShowData reads it to decide whether to
        /// rebuild the header's logical device list.
        /// </summary>
        private IDeviceCommand _executedCommand;

        /// <summary>
        /// Device serial number. Its ValueChanged handler rewrites the form title.
        /// </summary>
        private IUdfEditorDataPoint _serialNumber;

        // <General:header>
        private IUdfEditorDataPoint _installationLocation;
        private IUdfEditorDataPoint _location;
        private IUdfEditorDataPoint _softwareVersion;
        private IUdfEditorDataPoint _startDate;
        private IUdfEditorDataPoint _batteryRestLifeTime;
        private IUdfEditorDataPoint _articleNumber;

        // <General:Message status>
        private IUdfEditorDataPoint _heatCarrier;
        private IUdfEditorDataPoint _deviceDate;
        private IUdfEditorDataPoint _errorDate;
        /// <summary>
        /// Typed as IErrorCodeDataPoint rather than IUdfEditorDataPoint because
        /// RefreshViewOnDeviceError reads its StatusValue.
        /// </summary>
        private IErrorCodeDataPoint _errorCode;

        // <General:Channel configuration>
        private IUdfEditorDataPoint _chanSerialNumber;
        private IUdfEditorDataPoint _medium;
        private IUdfEditorDataPoint _mbusPrimAddr;
        private IUdfEditorDataPoint _mbusSecAddr;
        private IUdfEditorDataPoint _pulseInput;

        /// <summary>
        /// Created on the General page together with the channel configuration controls.
        /// </summary>
        private IUdfEditorDataPoint _pulseInputFilter;

        // <General:Device configuration>
        private IUdfEditorDataPoint _currentReturnTemperature;
        private IUdfEditorDataPoint _currentFlowTemperature;
        private IUdfEditorDataPoint _currentTemperatureDifference;
        private IUdfEditorDataPoint _currentEnergyFlow;
        private IUdfEditorDataPoint _currentFlow;
        private IUdfEditorDataPoint _totalFlow;
        /// <summary>
        /// Declared in the device configuration group but created in InstanceDataPointsGeneral with
        /// the channel configuration controls.
        /// </summary>
        private IUdfEditorDataPoint _pulseValue;
        private IUdfEditorDataPoint _deviceName;

        // <Consumption:current value>
        private IUdfEditorDataPoint _currentConsumptionValue;

        // <Consumption:last cut off>
        private IUdfEditorDataPoint _lastCutOffDate;
        private IUdfEditorDataPoint _lastCutOffValue;

        // <Consumption:current cut off>
        private IUdfEditorDataPoint _cutOffDate;

        // <Consumption:monitoring supply temperature>
        private IUdfEditorDataPoint _forwardMaxTemperature;
        private IUdfEditorDataPoint _forwardMaxTemperatureDate;
        private IUdfEditorDataPoint _forwardDurationExceedance;

        // <Consumption:monitoring return temperature>
        private IUdfEditorDataPoint _returnMaxTemperature;
        private IUdfEditorDataPoint _returnMaxTemperatureDate;
        private IUdfEditorDataPoint _returnDurationExceedance;

        // <Consumption:monitoring flow rate>
        private IUdfEditorDataPoint _flowMaximum;
        private IUdfEditorDataPoint _flowMaximumDate;
        private IUdfEditorDataPoint _flowDurationExceedance;

        /// <summary>
        /// End date of the last month, followed by fourteen month slots.
        /// InstanceDataPointsStatistics binds each slot to the matching StatisticVal01 to
        /// StatisticVal14 item.
        /// </summary>
        private IUdfEditorDataPoint _dateOfLastMonthEnd;
        private IUdfEditorDataPoint _statisticValueMonth01;
        private IUdfEditorDataPoint _statisticValueMonth02;
        private IUdfEditorDataPoint _statisticValueMonth03;
        private IUdfEditorDataPoint _statisticValueMonth04;
        private IUdfEditorDataPoint _statisticValueMonth05;
        private IUdfEditorDataPoint _statisticValueMonth06;
        private IUdfEditorDataPoint _statisticValueMonth07;
        private IUdfEditorDataPoint _statisticValueMonth08;
        private IUdfEditorDataPoint _statisticValueMonth09;
        private IUdfEditorDataPoint _statisticValueMonth10;
        private IUdfEditorDataPoint _statisticValueMonth11;
        private IUdfEditorDataPoint _statisticValueMonth12;
        private IUdfEditorDataPoint _statisticValueMonth13;
        private IUdfEditorDataPoint _statisticValueMonth14;

        #endregion
        #region constructors

        /// <summary>
        /// initializes a new instance of the <see cref="HeatDataManager"/> class.
        /// </summary>
        /// <param name="model_">Model of device.</param>
        /// <param name="view_">View of device.</param>
        internal HeatDataManager(IHeatModel model_, IHeatView view_)
            : base(model_, view_)
        {
            // Runs before the form is shown, so only handlers and empty collections exist here;
            // the data points themselves come later, from the Shown event.
            this.InitInstance();
        }

        #endregion
        #region intialize functions

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        private void InitInstance()
        {
            // Properties go first so the base class already holds null collections when any
            // handler registered next fires.
            this.InitializeProperties();
            this.RegisterEventHandler();
        }
        
        /// <summary>
        /// Initializes the properties.
        /// </summary>
        private void InitializeProperties()
        {
            // Calls the base three-argument overload directly rather than this class's SetData. No
            // InvokeUpdateData or ShowData runs during construction.
            base.SetData(null, null, false);
        }

        /// <summary>
        /// Register all event handlers.
        /// </summary>
        private void RegisterEventHandler()
        {
            // Each pair removes the handler before adding it, so a second call cannot register it
            // twice. Removing a handler that is not attached does nothing.
            this.Model.UpdateData -= this.OnModelDataChanged;
            this.Model.UpdateData += this.OnModelDataChanged;

            // Data points need the editor page controls from View.Workspace, so they are built on
            // Shown rather than in the constructor.
            this.View.Form.Shown -= this.OnInitializeDataPoints;
            this.View.Form.Shown += this.OnInitializeDataPoints;

            // The Changing handler can veto a switch through CancelChanging; the Changed handler
            // then applies a switch that went ahead.
            this.View.Header.LogicalDevice.SelectedDeviceChanging -= this.OnChannelChanging;
            this.View.Header.LogicalDevice.SelectedDeviceChanging += this.OnChannelChanging;
            this.View.Header.LogicalDevice.SelectedDeviceChanged -= this.OnChannelChanged;
            this.View.Header.LogicalDevice.SelectedDeviceChanged += this.OnChannelChanged;

            // Both commands share one handler, which branches on the command's CommandType.
            this.View.ReadDeviceCommand.Executing -= this.OnExecutingDeviceCommand;
            this.View.ReadDeviceCommand.Executing += this.OnExecutingDeviceCommand;
            this.View.ParamDeviceCommand.Executing -= this.OnExecutingDeviceCommand;
            this.View.ParamDeviceCommand.Executing += this.OnExecutingDeviceCommand;
        }

        #endregion
        #region data conformance

        /// <summary>
        /// Handles the Shown event of the view.
        /// </summary>
        /// <param name="sender_">The source of the event.</param>
        /// <param name="evArgs_">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnInitializeDataPoints(object sender_, EventArgs evArgs_)
        {
            // Creation order sets the order of entries in Controls, which is the order in which
            // AssignCollection updates them.
            this.InstanceDataPointsGeneral();
            this.InstanceDataPointsInformation();
            this.InstanceDataPointsConsumption();
            this.InstanceDataPointsStatistics();

            // Set before ShowData, which would otherwise return without doing anything.
            this._isInitializedDataPoints = true;

            // Displays any data that SetData received before the form was shown; those earlier
            // calls returned early inside ShowData.
            this.ShowData();
        }

        /// <summary>
        /// Creates the data points for page general.
        /// </summary>
        private void InstanceDataPointsGeneral()
        {
            // Each data point wraps one control of the General page. Controls.Add registers it so
            // that AssignCollection later gives it the device data.
            IHeatEditorPageGeneral editorPage = this.View.Workspace.General;

            // <General:header>
            this._serialNumber = new SerialNumberValue(editorPage.SerialNumber);
            this.Controls.Add(this._serialNumber);
            // Only the serial number and the channel serial number get ValueChanged handlers;
            // every other data point just displays its value.
            this._serialNumber.ValueChanged += this.OnSerialNumberValueChanged;
            this._installationLocation = new InstallationLocationValue(editorPage.InstallationLocation);
            this.Controls.Add(this._installationLocation);
            this._location = new LocationValue(editorPage.Location);
            this.Controls.Add(this._location);
            this._softwareVersion = new SoftwareVersionValue(editorPage.SoftwareVersion);
            this.Controls.Add(this._softwareVersion);
            this._startDate = new StartDateValue(editorPage.StartDate);
            this.Controls.Add(this._startDate);
            this._batteryRestLifeTime = new BatteryRestLifeTimeValue(editorPage.BatteryRestLifeTime);
            this.Controls.Add(this._batteryRestLifeTime);
            this._articleNumber = new ArticleNumberValue(editorPage.ArticleNumber);
            this.Controls.Add(this._articleNumber);

            // <General:Message status>
            this._heatCarrier = new HeatCarrierValue(editorPage.HeatCarrier);
            this.Controls.Add(this._heatCarrier);
            this._deviceDate = new DeviceDateValue(editorPage.DeviceDate);
            this.Controls.Add(this._deviceDate);
            this._errorDate = new ErrorDateValue(editorPage.ErrorDate);
            this.Controls.Add(this._errorDate);
            this._errorCode = new ErrorCodeValue(editorPage.ErrorCode);
            this.Controls.Add(this._errorCode);

            // <General:Channel configuration>
            this._chanSerialNumber = new ChanSerialNumberValue(editorPage.ChanSerialNumber);
            this.Controls.Add(this._chanSerialNumber);
            // Keeps the header's serial number text in step with the channel serial number.
            this._chanSerialNumber.ValueChanged += this.OnChanSerialNumberValueChanged;
            this._medium = new MediumValue(editorPage.Medium);
            this.Controls.Add(this._medium);
            this._pulseValue = new PulseValueValue(editorPage.PulseValue);
            this.Controls.Add(this._pulseValue);
            this._mbusPrimAddr = new MBusPrimAddrValue(editorPage.MBusPrimAddr);
            this.Controls.Add(this._mbusPrimAddr);
            this._mbusSecAddr = new MBusSecAddrValue(editorPage.MBusSecAddr);
            this.Controls.Add(this._mbusSecAddr);
            // Written with its namespace so that the class from Page_General is the one used.
            this._pulseInput = new Data_Management.Data_Points.Page_General.PulseInputValue(editorPage.PulseInput);
            this.Controls.Add(this._pulseInput);

            this._pulseInputFilter = new Data_Management.Data_Points.Page_General.PulseInputFilterValue(editorPage.PulseInputFilter);
            this.Controls.Add(this._pulseInputFilter);

        }

        /// <summary>
        /// Creates the data points for page information.
        /// </summary>
        private void InstanceDataPointsInformation()
        {
            // The information page is reached through the shared IEditorPageDeviceInformation
            // interface rather than a heat-specific page type.
            IEditorPageDeviceInformation editorPage = this.View.Workspace.DeviceInformation;

            this._currentReturnTemperature = new CurrentReturnTemperatureValue(editorPage.CurrentReturnTemperature);
            this.Controls.Add(this._currentReturnTemperature);
            this._currentFlowTemperature = new CurrentFlowTemperatureValue(editorPage.CurrentFlowTemperature);
            this.Controls.Add(this._currentFlowTemperature);
            this._currentTemperatureDifference = new CurrentTemperatureDifferenceValue(editorPage.CurrentTemperatureDifference);
            this.Controls.Add(this._currentTemperatureDifference);
            this._currentEnergyFlow = new CurrentEnergyFlowValue(editorPage.CurrentEnergyFlow);
            this.Controls.Add(this._currentEnergyFlow);
            // Written with its namespace so that the classes from Page_Information are used for
            // current and total flow.
            this._currentFlow = new Data_Management.Data_Points.Page_Information.CurrentFlowValue(editorPage.CurrentFlow);
            this.Controls.Add(this._currentFlow);
            this._totalFlow = new Data_Management.Data_Points.Page_Information.TotalFlowValue(editorPage.TotalFlow);
            this.Controls.Add(this._totalFlow);

            this._deviceName = new DeviceNameValue(editorPage.DeviceName);
            this.Controls.Add(this._deviceName);
        }

        /// <summary>
        /// Creates the data points for page consumption.
        /// </summary>
        private void InstanceDataPointsConsumption()
        {
            // Meter readings page: current value, the last and current cut-off, and the maximum
            // monitoring for supply temperature, return temperature and flow rate.
            IEditorPageMeterReadings editorPage = this.View.Workspace.MeterReadings;

            // <Consumption:current value>
            this._currentConsumptionValue = new CurrentConsumptionValue(editorPage.CurrentConsumptionValue);
            this.Controls.Add(this._currentConsumptionValue);

            // <Consumption:last cut off>
            this._lastCutOffDate = new LastCutOffDateValue(editorPage.LastCutOffDate);
            this.Controls.Add(this._lastCutOffDate);
            this._lastCutOffValue = new LastCutOffValueValue(editorPage.LastCutOffValue);
            this.Controls.Add(this._lastCutOffValue);

            // <Consumption:current cut off>
            this._cutOffDate = new CutOffDateValue(editorPage.CutOffDate);
            this.Controls.Add(this._cutOffDate);

            // <Consumption:monitoring supply temperature>
            this._forwardMaxTemperature = new ForwardMaxTemperatureValue(editorPage.ForwardMaxTemperature);
            this.Controls.Add(this._forwardMaxTemperature);
            this._forwardMaxTemperatureDate = new ForwardMaxTemperatureDateValue(editorPage.ForwardMaxTemperatureDate);
            this.Controls.Add(this._forwardMaxTemperatureDate);
            this._forwardDurationExceedance = new ForwardDurationExceedanceValue(editorPage.ForwardDurationExceedance);
            this.Controls.Add(this._forwardDurationExceedance);

            // <Consumption:monitoring return temperature>
            this._returnMaxTemperature = new ReturnMaxTemperatureValue(editorPage.ReturnMaxTemperature);
            this.Controls.Add(this._returnMaxTemperature);
            this._returnMaxTemperatureDate = new ReturnMaxTemperatureDateValue(editorPage.ReturnMaxTemperatureDate);
            this.Controls.Add(this._returnMaxTemperatureDate);
            this._returnDurationExceedance = new ReturnDurationExceedanceValue(editorPage.ReturnDurationExceedance);
            this.Controls.Add(this._returnDurationExceedance);

            // <Consumption:monitoring flow rate>
            this._flowMaximum = new FlowMaximum(editorPage.FlowMaximum);
            this.Controls.Add(this._flowMaximum);
            this._flowMaximumDate = new FlowMaximumDateValue(editorPage.FlowMaximumDate);
            this.Controls.Add(this._flowMaximumDate);
            this._flowDurationExceedance = new FlowDurationExceedanceValue(editorPage.FlowDurationExceedance);
            this.Controls.Add(this._flowDurationExceedance);
        }

        /// <summary>
        /// Creates the statistics page data points. All fourteen months share the
        /// StatisticMonthValue class, so the EDataItem passed with each control alone decides which
        /// month a control shows.
        /// </summary>
        private void InstanceDataPointsStatistics()
        {
            IEditorPageStatisticalValues editorPage = this.View.Workspace.StatisticalValues;

            this._dateOfLastMonthEnd = new DateOfLastMonthEnd(editorPage.DateOfLastMonthEnd);
            this.Controls.Add(this._dateOfLastMonthEnd);
            // The item and the control must match; passing StatisticVal02 with the Month01 control
            // would show February's value in January's slot.
            this._statisticValueMonth01 = new StatisticMonthValue(EDataItem.StatisticVal01, editorPage.StatisticValueMonth01);
            this.Controls.Add(this._statisticValueMonth01);
            this._statisticValueMonth02 = new StatisticMonthValue(EDataItem.StatisticVal02, editorPage.StatisticValueMonth02);
            this.Controls.Add(this._statisticValueMonth02);
            this._statisticValueMonth03 = new StatisticMonthValue(EDataItem.StatisticVal03, editorPage.StatisticValueMonth03);
            this.Controls.Add(this._statisticValueMonth03);
            this._statisticValueMonth04 = new StatisticMonthValue(EDataItem.StatisticVal04, editorPage.StatisticValueMonth04);
            this.Controls.Add(this._statisticValueMonth04);
            this._statisticValueMonth05 = new StatisticMonthValue(EDataItem.StatisticVal05, editorPage.StatisticValueMonth05);
            this.Controls.Add(this._statisticValueMonth05);
            this._statisticValueMonth06 = new StatisticMonthValue(EDataItem.StatisticVal06, editorPage.StatisticValueMonth06);
            this.Controls.Add(this._statisticValueMonth06);
            this._statisticValueMonth07 = new StatisticMonthValue(EDataItem.StatisticVal07, editorPage.StatisticValueMonth07);
            this.Controls.Add(this._statisticValueMonth07);
            this._statisticValueMonth08 = new StatisticMonthValue(EDataItem.StatisticVal08, editorPage.StatisticValueMonth08);
            this.Controls.Add(this._statisticValueMonth08);
            this._statisticValueMonth09 = new StatisticMonthValue(EDataItem.StatisticVal09, editorPage.StatisticValueMonth09);
            this.Controls.Add(this._statisticValueMonth09);
            this._statisticValueMonth10 = new StatisticMonthValue(EDataItem.StatisticVal10, editorPage.StatisticValueMonth10);
            this.Controls.Add(this._statisticValueMonth10);
            this._statisticValueMonth11 = new StatisticMonthValue(EDataItem.StatisticVal11, editorPage.StatisticValueMonth11);
            this.Controls.Add(this._statisticValueMonth11);
            this._statisticValueMonth12 = new StatisticMonthValue(EDataItem.StatisticVal12, editorPage.StatisticValueMonth12);
            this.Controls.Add(this._statisticValueMonth12);
            this._statisticValueMonth13 = new StatisticMonthValue(EDataItem.StatisticVal13, editorPage.StatisticValueMonth13);
            this.Controls.Add(this._statisticValueMonth13);
            this._statisticValueMonth14 = new StatisticMonthValue(EDataItem.StatisticVal14, editorPage.StatisticValueMonth14);
            this.Controls.Add(this._statisticValueMonth14);
        }

        /// <summary>
        /// Called when device channel changing.
        /// </summary>
        /// <param name="sender_">The source of the event.</param>
        /// <param name="evArgs_">The <see cref="Taldetec.Api.Gui.Design.Base.Common.SelectedDeviceChangingEventArgs"/> instance containing the event data.</param>
        private void OnChannelChanging(object sender_, SelectedDeviceChangingEventArgs evArgs_)
        {
            // Another handler has already vetoed the switch; the veto is left as it is and the
            // user is not asked.
            if (evArgs_.CancelChanging)
            {
                // Do nothing
            }
            else
            {
                // Reselecting the same channel is not a switch, so no prompt is shown.
                if (evArgs_.LastChannelIdx == evArgs_.ChannelIdx)
                {
                    // No changes - nothing to do.
                    return;
                }

                // Check the modified data and make the canceling decision.
                DialogResult dlgResult = this.AskUserAboutChangingChannel(evArgs_.LastChannelIdx, evArgs_.LastChannelName);
                // Any answer other than Yes keeps the current channel by setting CancelChanging.
                if (dlgResult != DialogResult.Yes)
                {
                    evArgs_.CancelChanging = true;
                }
            }
        }

        /// <summary>
        /// Returns Yes without showing anything when GetModifiedChannelItemNames gives null, that
        /// is for an invalid index, no logical devices or no edited items. Only whether the
        /// dictionary is null matters; its names are not shown.
        /// </summary>
        private DialogResult AskUserAboutChangingChannel(int lastChannelIdx_, string lastChannelName_)
        {
            DialogResult dlgResult = DialogResult.Yes;

            IDictionary<string, string> modItemNames = this.GetModifiedChannelItemNames(lastChannelIdx_);
            if (modItemNames != null)
            {
                // ml_string has already turned the {99} placeholder into a line break. Only {0}
                // is filled here, with the name of the channel being left.
                string msgText = ml.ml_string(15038, "There are changes in the data of the logical device '{0}' that have not been configured.{99}Changes will be lost when switching!");
                // The name of the channel being left fills the {0} placeholder.
                msgText = string.Format(msgText, lastChannelName_);
                // Two line breaks leave a blank line between the warning and the question.
                msgText += Environment.NewLine;
                msgText += Environment.NewLine;

                msgText += ml.ml_string(15040, "Do you really want to switch?");

                // Button2 (No) is the default, so pressing Enter keeps the current channel and its
                // unsaved edits.
                dlgResult = TaldetecMsgBox.Show(this.View.Form, msgText, OemSettings.ProductNameShort,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }

            return dlgResult;
        }

        /// <summary>
        /// Called when device channel changed.
        /// </summary>
        /// <param name="sender_">The source of the event.</param>
        /// <param name="evArgs_">The <see cref="Taldetec.Api.Gui.Design.Base.Common.SelectedDeviceChangedEventArgs"/> instance containing the event data.</param>
        private void OnChannelChanged(object sender_, SelectedDeviceChangedEventArgs evArgs_)
        {
            // Compares against SelectedChannel rather than LastChannelIdx, so a repeated event for
            // the channel already in use does nothing.
            int newChannelIdx = evArgs_.ChannelIdx;
            if (this.SelectedChannel == newChannelIdx)
            {
                return;
            }
            _log.DebugFormat("Channel changed {0} ({1}) -> {2} ({3})", evArgs_.LastChannelIdx, evArgs_.LastChannelName ?? string.Empty, newChannelIdx, evArgs_.ChannelName ?? string.Empty);

            // Switch the channel
            this.SelectedChannel = newChannelIdx;
            
            // The grid is bound again to ConfigDataCollection, and then the write state of all
            // items is cleared.
            this.TransferConfigDataToPropertyGrid();
            this.ConfigDataCollection.ClearWriteStateOfAllItems();
        }

        /// <summary>
        /// Collects the writable items of one channel whose Value differs from InitValue, keyed by
        /// Name with TranslatedName as the value. It returns null rather than an empty dictionary,
        /// so callers need only test for null. Example: a channel with two edited writable items
        /// gives a dictionary with 2 entries.
        /// </summary>
        private IDictionary<string, string> GetModifiedChannelItemNames(int channelNum_)
        {
            // 1. Check the requested channel.
            if (!this.IsChannelNumberOk(channelNum_))
            {
                return null;
            }
            
            // 2. Get the logical devices - and check them.
            List<DataItemsChannel> logDevs = this.ConfigDataCollection.LogicalDevicesData;
            if (logDevs.Count == 0)
            {
                return null;
            }
            
            // 3. For the requested channel we have to check the modified items.
            Dictionary<string, string> modItemNames = new Dictionary<string, string>(10);

            // The channel number is used directly as a list index; IsChannelNumberOk has already
            // checked it against the same list's Count.
            DataItemsChannel channel = logDevs[channelNum_];
            foreach (DataItem dataItem in channel)
            {
                DataItemValueBase dataItemBase = dataItem as DataItemValueBase;
                // Items that are not DataItemValueBase, and read-only items, are never counted as
                // modified.
                if ((dataItemBase != null) && (!dataItemBase.ReadOnly))
                {
                    // The comparison uses the Equals of Value's runtime type, so boxed numbers and
                    // strings compare by content, not by reference.
                    if (!dataItemBase.Value.Equals(dataItemBase.InitValue))
                    {
                        // Keys are item Names; a second item with the same Name in one channel
                        // would make Add throw.
                        modItemNames.Add(dataItemBase.Name, dataItemBase.TranslatedName);
                    }
                }
            }
            
            if (modItemNames.Count > 0)
            {
                return modItemNames;
            }

            return null;
        }

        /// <summary>
        /// Valid numbers run from 0 to Count minus 1. With 3 logical devices, 0, 1 and 2 pass and 3
        /// or -1 fail.
        /// </summary>
        private bool IsChannelNumberOk(int channelNum_)
        {
            bool validChannelNum = ((channelNum_ >= 0) && (channelNum_ < this.ConfigDataCollection.LogicalDevicesData.Count));

            return validChannelNum;
        }

        /// <summary>
        /// Called when data of model changed.
        /// </summary>
        /// <param name="sender_">The source of the event.</param>
        /// <param name="evArgs_">The <see cref="Taldetec.Presentation.Devices.Pattern.Model.ModelDataEventArgs"/> instance containing the event data.</param>
        private void OnModelDataChanged(object sender_, ModelDataEventArgs evArgs_)
        {
            // Forwards both sets from the model; either may be null, and SetData then keeps the
            // current one.
            this.SetData(evArgs_.DeviceData, evArgs_.ConfigData);
        }

        /// <summary>
        /// Sets the data to display.
        /// </summary>
        /// <param name="deviceData_">Read data.</param>
        /// <param name="configData_">Config data.</param>
        public virtual void SetData(DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_)
        {
            // A null argument, or the collection already held, leaves that side unchanged. Each
            // new reference replaces its side through the base overload, with the other side kept.
            // Example: both new means two base calls and one InvokeUpdateData; both the same means
            // neither.
            bool needRefresh = false;
            if (deviceData_ != null && this.DeviceDataCollection != deviceData_)
            {
                needRefresh = true;
                // The second call below passes DeviceDataCollection, which by then already holds
                // any new device data from this call.
                base.SetData(deviceData_, this.ConfigDataCollection, false);
            }

            if (configData_ != null && this.ConfigDataCollection != configData_)
            {
                needRefresh = true;
                base.SetData(this.DeviceDataCollection, configData_, false);
            }

            if (needRefresh)
            {
                // Raised once at most, even when both collections were replaced.
                this.InvokeUpdateData();
            }

            // Runs even when nothing was replaced, so a repeated update shows the current data
            // again.
            this.ShowData();
        }

        /// <summary>
        /// Show the data.
        /// </summary>
        private void ShowData()
        {
            // Before the Shown event the data point fields are null; the data waits until
            // OnInitializeDataPoints calls this.
            if (!this._isInitializedDataPoints)
            {
                return;
            }

            // ATTN: Device or parameter data can be NULL
            if (DeviceDataCollection != null)
            {
                // TransferChannelInformationToView
                if ((this._executedCommand == null) || (this._executedCommand.CommandType != ECommandType.WriteDevice))
                {
                    this.TransferChannelInformationToView();
                }

                // Data points are filled first, then the channel is updated, then the grid is
                // bound to the current config data.
                this.TransferDeviceDataToDataPoints();
                this.UpdateDataPointChannel();
                this.TransferConfigDataToPropertyGrid();
            }
            else
            {
                // Without device data only the channel of the data points is updated; the header,
                // data points and grid are left as they are.
                this.UpdateDataPointChannel();
            }
        }

        /// <summary>
        /// Reloads the data from central device management to local containers.
        /// </summary>
        /// <returns>TRUE if all data could be read correctly - otherwise false.</returns>
        public virtual bool ReloadData()
        {
            // With neither collection there is no device id to reload, so nothing is shown or
            // changed.
            if ((DeviceDataCollection == null) && (ConfigDataCollection == null))
            {
                return false;
            }

            // A DeviceId of 0 means no id. The device data's id wins and the config data's id is
            // the fallback. Example: device id 0 and config id 17 means 17 is reloaded.
            int devId = 0;
            if (DeviceDataCollection != null)
            {
                devId = DeviceDataCollection.DeviceId;
            }

            if ((devId == 0) && (ConfigDataCollection != null))
            {
                devId = ConfigDataCollection.DeviceId;
            }

            if (devId == 0)
            {
                // Without an id the current data is shown again, and the result is false.
                SetData(DeviceDataCollection, ConfigDataCollection);
                return false;
            }



            bool success = true;
            // Either set that FrameworkManager cannot provide falls back to the one currently
            // held. It is logged and makes the result false, while the other set can still be
            // replaced.
            DeviceDataItemsSet readData = FrameworkManager.Inst.GetThisData(devId, EDeviceDataType.ReadData);
            if (readData == null)
            {
                _log.ErrorFormat("Reload DevId={0} readData=<null>!", devId, null, null);
                readData = DeviceDataCollection;
                success = false;
            }

            DeviceDataItemsSet paramData = FrameworkManager.Inst.GetThisData(devId, EDeviceDataType.ParamData);
            if (paramData != null)
            {
                // Fills the parameter set with items it lacks from the read data, before both go
                // to SetData.
                paramData.AddMissingItems(readData);
            }
            else
            {
                _log.ErrorFormat("Reload DevId={0} paramData=<null>!", devId, null, null);
                paramData = ConfigDataCollection;
                success = false;
            }

            // SetData only refreshes for sets that are new references; returning the same objects
            // just shows the data again.
            SetData(readData, paramData);

            return success;
        }

        /// <summary>
        /// Transfers the device information to the device header.
        /// </summary>
        private void TransferChannelInformationToView()
        {
            // The four logical device items are checked in this fixed order. Any that are missing
            // or unresolved are skipped, so the header can list fewer than four names.
            List<EDataItem> listDataItems = new List<EDataItem>();
            listDataItems.Add(EDataItem.LogicalDeviceWmz);
            listDataItems.Add(EDataItem.LogicalDeviceKmz);
            listDataItems.Add(EDataItem.LogicalDeviceImp1);
            listDataItems.Add(EDataItem.LogicalDeviceImp2);

            List<object> viewData = new List<object>();
            foreach (EDataItem dataItem in listDataItems)
            {
                HeatLogicalDevices device;
                if (this.TryFindLogicalDevice(dataItem, out device))
                {
                    viewData.Add(OemData.Inst.GetLogicalDeviceName(device));
                }
            }

            // Replaces the header's whole device list with the names found.
            this.View.Header.LogicalDevice.SetDevices(viewData.ToArray());
        }

        /// <summary>
        /// Maps the text of the logical device enum value (WMZ, KMZ, IMP1 or IMP2) onto
        /// HeatLogicalDevices. A missing or invalid item, or any other text, returns false with
        /// None.
        /// </summary>
        private bool TryFindLogicalDevice(EDataItem channel_, out HeatLogicalDevices deviceName_)
        {
            deviceName_ = HeatLogicalDevices.None;
            if (DeviceDataCollection == null)
            {
                return false;
            }

            bool success = false;
            DataItemEnum enumFilter = DeviceDataCollection.Find<DataItemEnum>(channel_, false);
            // An item that exists but is not Valid counts the same as a missing one.
            if ((enumFilter != null) && enumFilter.Valid)
            {
                success = true;
                switch (enumFilter.EnumValue.ToString())
                {
                    case "WMZ":
                        deviceName_ = HeatLogicalDevices.WMZ;
                        break;
                    case "KMZ":
                        deviceName_ = HeatLogicalDevices.KMZ;
                        break;
                    case "IMP1":
                        deviceName_ = HeatLogicalDevices.IMP1;
                        break;
                    case "IMP2":
                        deviceName_ = HeatLogicalDevices.IMP2;
                        break;
                    default:
                        success = false;
                        break;
                }
            }

            return success;
        }

        /// <summary>
        /// Transfers the device data to the data points.
        /// </summary>
        private void TransferDeviceDataToDataPoints()
        {
            DeviceDataItemsSet deviceData = this.DeviceDataCollection;

            // Every data point gets the current device collection, even one for a channel the data
            // does not contain.
            this.AssignCollection(deviceData);

            // Runs after the data points are updated, so _errorCode's StatusValue comes from the
            // new data.
            this.RefreshViewOnDeviceError();
        }

        /// <summary>
        /// Never returns null: a null collection gives an empty list, so AssignCollection can call
        /// Contains without a check.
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
        /// Gives each IUdfEditorDataPoint in Controls the collection and asks it to update. Other
        /// IBaseDataPoint entries are skipped.
        /// </summary>
        protected void AssignCollection(DeviceDataItemsSet dataColl_)
        {
            List<IBaseDataPoint> controls = this.Controls;
            if (controls == null)
            {
                return;
            }

            List<int> dataItemsNums = this.GetChannelNums(dataColl_);
            for (int idx = 0; idx < controls.Count; idx++)
            {
                IBaseDataPoint item = controls[idx];
                if (!(item is IUdfEditorDataPoint))
                {
                    continue;
                }

                IUdfEditorDataPoint dataPointItem = item as IUdfEditorDataPoint;

                // Each data point is handled in its own try, so one that throws is logged and the
                // loop goes on to the next.
                try
                {
                    // ATTN: Notwendig, damit nach dem Empfang der Netzwerksignale die Arbeit des Hauptthreads nicht unterbrochen ist.
                    //       Sonst Deadlock durch re-entrant (BaseDataPoint.DoBeginInvoke).
                    Application.DoEvents();
                    // A re-entrant SetData has meanwhile assigned newer data; the older set must not overwrite it.
                    if (dataColl_ != this.DeviceDataCollection) return;

                    // Important: It is possible that no data exist for the specified data point - e.g. logical device UDF.
                    int dataPointChanNum = dataPointItem.UdfChannel;
                    // A point bound to a channel number above 0 that the data lacks is moved to
                    // channel 0. Example: UdfChannel 2 with channels [0, 1] in the data goes to
                    // SetChannel(0). Points on channel 0, or on a channel the data has, are left
                    // alone.
                    if ((dataPointChanNum > 0) && !dataItemsNums.Contains(dataPointChanNum))
                    {
                        dataPointItem.SetChannel(0); // Ohne korrektes Setzen der Kanalnummer wird _isNoDataValue nicht gesetzt!
                    }
                    // The collection is assigned only after the channel fix, so Update already
                    // runs against the corrected channel.
                    dataPointItem.UdfCollection = dataColl_;
                    dataPointItem.Update();
                }
                catch (Exception ex)
                {
                    // A failing data point is logged as a warning and does not stop the others.
                    _log.WarnFormat(dataPointItem.ToString(), ex, null, null);
                }
            }
        }

        /// <summary>
        /// Refreshes the view for the device state.
        /// </summary>
        private void RefreshViewOnDeviceError()
        {
            // An empty StatusValue means no device error, and the status viewer is not touched;
            // this method never clears an error shown earlier.
            if (string.IsNullOrEmpty(this._errorCode.StatusValue))
            {
                return;
            }

            // Show the device error in the status viewer
            this.View.Workspace.ViewerStatus = ViewerStatus.Status;
            this.View.Workspace.StatusViewer.StatusImage.State = StatusImageStates.DeviceError;
            this.View.Workspace.StatusViewer.StatusMessage.Text = this._errorCode.StatusValue;

            // The device error text is also written to the error log.
            _log.ErrorFormat("{0}", this._errorCode.StatusValue, null, null);
        }

        /// <summary>
        /// Sets the configuration data of current channel to the property grid of the device view.
        /// </summary>
        private void TransferConfigDataToPropertyGrid()
        {
            // Returns quietly while the view, workspace or parameter settings are missing.
            if (!((this.View != null) && (this.View.Workspace != null)))
            {
                return;
            }

            if (this.View.Workspace.ParameterSettings == null)
            {
                return;
            }

            // The grid is disabled when there is no config data. Otherwise it is enabled and, if a
            // PropertyGrid exists, shows the whole config collection.
            if (this.ConfigDataCollection == null)
            {
                this.View.Workspace.ParameterSettings.Enabled = false;
            }
            else
            {
                this.View.Workspace.ParameterSettings.Enabled = true;
                if (this.View.Workspace.ParameterSettings.PropertyGrid != null)
                {
                    this.View.Workspace.ParameterSettings.PropertyGrid.SelectedObject = this.ConfigDataCollection;
                }
            }
        }

        /// <summary>
        /// Called when serial number value changed.
        /// </summary>
        /// <param name="sender_">The sender_.</param>
        /// <param name="evArgs_">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnSerialNumberValueChanged(object sender_, EventArgs evArgs_)
        {
            // An empty serial and the literal "00000000" both reset the title to BaseTitle.
            if (string.IsNullOrEmpty(this._serialNumber.Value) || ("00000000".Equals(this._serialNumber.Value, StringComparison.Ordinal)))
            {
                this.View.Form.Text = this.View.BaseTitle;
            }
            else
            {
                // Uses the OEM name for the device's model version, or BaseTitle if that name is
                // blank.
                string deviceName = this.OemDeviceName();
                if (string.IsNullOrWhiteSpace(deviceName))
                {
                    deviceName = this.View.BaseTitle;
                }
                // Example: serial 12345678 with a blank OEM name gives "12345678 (" followed by
                // BaseTitle and ")".
                this.View.Form.Text = string.Format("{0} ({1})", this._serialNumber.Value, deviceName);
            }
        }

        /// <summary>
        /// Called when channel serial number value changed.
        /// </summary>
        /// <param name="sender_">The sender_.</param>
        /// <param name="evArgs_">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnChanSerialNumberValueChanged(object sender_, EventArgs evArgs_)
        {
            // An empty channel serial is replaced with "00000000" before the header text is set.
            if (string.IsNullOrEmpty(this._chanSerialNumber.Value))
            {
                this._chanSerialNumber.Value = "00000000";
            }
            this.View.Header.SerialNumber.Text = this._chanSerialNumber.Value;
        }

        /// <summary>
        /// Triggered when a command is executing.
        /// </summary>
        /// <param name="sender_">The source of the event.</param>
        /// <param name="evArgs_">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void OnExecutingDeviceCommand(object sender_, CancelEventArgs evArgs_)
        {
            // Stored before any check, so it also records commands that are then cancelled, and
            // becomes null for other senders. If an earlier handler already cancelled, nothing
            // more happens.
            this._executedCommand = sender_ as IDeviceCommand;
            if ((this._executedCommand == null) || evArgs_.Cancel)
            {
                return;
            }

            bool cancelUserRequested = false;

            string msgText = string.Empty;
            switch (this._executedCommand.CommandType)
            {
                // Reading asks whether to discard changed config data. No cancels the command, and
                // any other result lets the read go ahead.
                case ECommandType.ReadDevice:
                    msgText = ml.ml_string(564, "Changes will be lost when reading out new device data!");
                    DialogResult dlgResult = Utils.ChkChangedDataAndAskUserToDiscard(this.ConfigDataCollection, msgText);
                    if (dlgResult == DialogResult.No)
                    {
                        cancelUserRequested = true;
                    }
                    else if (dlgResult == DialogResult.Yes)
                    {
                        // Do nothing
                    }

                    if (!cancelUserRequested)
                    {
                        // Runs only when the read goes ahead.
                        this.PrepareReadDeviceCommand(this._executedCommand);
                    }
                    break;
                // A write is cancelled when PrepareConfigDeviceCommand reports invalid data or no
                // changes.
                case ECommandType.WriteDevice:
                    if (!this.PrepareConfigDeviceCommand(this._executedCommand))
                    {
                        cancelUserRequested = true;
                    }
                    break;
                // Command types other than ReadDevice and WriteDevice are always cancelled.
                default:
                    cancelUserRequested = true;
                    break;
            }

            // The result is written back only here, after each branch has set cancelUserRequested.
            evArgs_.Cancel = cancelUserRequested;
        }

        /// <summary>
        /// Prepares the read device command - to get a valid command execution.
        /// </summary>
        /// <param name="command_">The command.</param>
        private void PrepareReadDeviceCommand(IDeviceCommand command_)
        {
            // Open editors are closed, and the command gets null runtime data, because a read
            // sends no configuration.
            EventHandlerEditors.InvokeCloseEditor(this, new EventArgs());

            command_.SetRuntimeData(null);
        }

        /// <summary>
        /// Prepares the configuration device command - to get a valid command execution.
        /// </summary>
        /// <param name="command_">The command.</param>
        private bool PrepareConfigDeviceCommand(IDeviceCommand command_)
        {
            // Default is preparation successful.
            bool success = true;
            
            // Editors are closed first. The grid commit and the collection check are then stored
            // in separate variables, so validation runs even when the commit fails.
            EventHandlerEditors.InvokeCloseEditor(this, new EventArgs());
            
            bool gridCommitted = this.View.Workspace.ParameterSettings.PropertyGrid.CommitChanges();
            bool collValid = this.ConfigDataCollection.Validate(new CancelEventArgs());

            // Both the grid commit and the collection check must succeed before any data is
            // attached to the command.
            if (gridCommitted && collValid)
            {
                // Make sure that the datagrid is no longer in edit mode ...
                this.View.Workspace.ParameterSettings.PropertyGrid.ClearWriteState();

                // ... and prepare configuration data for sending AND status bar message ...
                command_.SetRuntimeData(this.ConfigDataCollection);

                // Items changed in the config collection. The command already holds the collection
                // at this point, but a false result cancels it before it runs.
                IList<DataItemValueBase> modifiedItems = this.ConfigDataCollection.GetChangedValueItems(true);
                if ((modifiedItems == null) || (modifiedItems.Count <= 0))
                {
                    // With nothing changed the write is cancelled, and an Ok status explains that
                    // there is nothing to send.
                    success = false;
                    string errMsg = ml.ml_string(24, "No changes are necessary. The data in the meter are in accordance with the displayed data.");
                    this.View.Workspace.StatusViewer.StatusMessage.Text = errMsg;
                    this.View.Workspace.StatusViewer.StatusImage.State = StatusImageStates.Ok;
                }
            }
            else // invalid data!!!
            {
                // Make sure that the datagrid is no longer in edit mode ...
                this.View.Workspace.ParameterSettings.PropertyGrid.UpdateDataState();
                
                // With a failed commit or check the write is cancelled, and an Error status asks
                // the user to correct the fields; {99} is left to ml_string.
                string errMsg = ml.ml_string(109, "The configuration can not be done! Not all fields could be validated.{99}Please check your entry and repeat the process.");
                this.View.Workspace.StatusViewer.StatusMessage.Text = errMsg;
                this.View.Workspace.StatusViewer.StatusImage.State = StatusImageStates.Error;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Gets the OEM device name.
        /// </summary>
        private string OemDeviceName()
        {
            // Stays empty without device data or a model version; OnSerialNumberValueChanged then
            // falls back to BaseTitle.
            string deviceName = string.Empty;

            if ((this.DeviceDataCollection != null) && (this.DeviceDataCollection.ModelVersion != null))
            {
                deviceName = this.View.Plugin.OemDeviceName(this.DeviceDataCollection.ModelVersion.AlbatrosIdValue);
            }
            
            return deviceName;
        }
        #endregion

        #region IHeatDataManager Member

        /// <summary>
        /// Gets the device data.
        /// </summary>
        DeviceDataItemsSet IHeatDataManager.DeviceDataCollection
        {
            // Explicit interface members return the base collections unchanged, so
            // IHeatDataManager callers see the same objects as this class.
            get { return this.DeviceDataCollection; }
        }

        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        DeviceDataItemsSet IHeatDataManager.ConfigDataCollection
        {
            get { return this.ConfigDataCollection; }
        }

        #endregion
        
        #region private properties

        /// <summary>
        /// Casts the base Model with as; the result is null if the base holds something that is not
        /// an IHeatModel.
        /// </summary>
        private IHeatModel Model
        {
            get { return base.Model as IHeatModel; }
        }

        private IHeatView View
        {
            // Same cast for the view; every View access in this class goes through this IHeatView.
            get { return base.View as IHeatView; }
        }
        
        #endregion
    }
}
