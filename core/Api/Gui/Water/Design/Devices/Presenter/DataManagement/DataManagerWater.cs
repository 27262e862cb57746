/*
 * Binds a water meter's device data items to the controls of its editor workspace. The constructor
 * creates three holder objects for water-only data points. Each Create override then builds data
 * points that pair a data item, or for a few types only a control, with one control of a workspace
 * page. It stores each point in either a base section or a water holder and adds it to
 * base.Controls. When a command finishes, AssignDataToPropertyGrids hands the view, model,
 * configuration and clone flag to Data2GuiWater, and OnShowErrorStatus reads the error-code data
 * point back to put the display into error mode.
 */
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Gui.Water.Design.Devices.View.Pattern;
using System;

namespace Taldetec.Api.Gui.Water.Design.Devices.Presenter.DataManagement
{

    /// <summary>
    /// Water-specific data manager: it extends the common device sections of the base class with
    /// the water holders declared below and fills both from the water workspace pages.
    /// </summary>
    public class DataManagerWater : CommonDeviceDataManager
    {
        /// <summary>
        /// Holds the general-page data points that the base SectionGeneral has no slot for; null
        /// until the constructor assigns it, and its members stay null until
        /// CreateDataPointsGeneral runs.
        /// </summary>
        private WaterSectionGeneral DevSectionGeneral
        {
            get;
            set;
        }


        /// <summary>
        /// Holder for the information-page points beyond the base SectionInformation; its
        /// CurrentFlow is only set by CreateDataPointsInformation.
        /// </summary>
        private WaterSectionInformation DevSectionInformation
        {
            get;
            set;
        }


        /// <summary>
        /// Holder for the meter-reading points beyond the base SectionConsumption; filled by
        /// CreateDataPointsConsumption.
        /// </summary>
        private WaterSectionConsumption DevSectionConsumption
        {
            get;
            set;
        }


        /// <summary>
        /// Narrows the base view to the water interface. Because the cast uses as, a base view that
        /// is not an IWaterView yields null, and every WaterWorkspace access below would then throw
        /// NullReferenceException.
        /// </summary>
        private IWaterView View
        {
            get
            {
                return base.View as IWaterView;
            }
        }
        #region Constructors
        /// <summary>
        /// The base constructor runs before this body, so the three holders are still null during
        /// it. The Create overrides dereference them, so they may only run after these assignments.
        /// </summary>
        public DataManagerWater(IModel model_, IWaterView view_) : base(model_, view_)
        {
            DevSectionGeneral = new WaterSectionGeneral();
            DevSectionInformation = new WaterSectionInformation();
            DevSectionConsumption = new WaterSectionConsumption();
            // Runs last so the water-specific setting overrides whatever the base constructor left
            // in the clone flag.
            InitSpecific();
        }
        #endregion


        #region Methods Initialisations
        private void InitSpecific()
        {
            // This flag is read again in AssignDataToPropertyGrids and handed to Data2GuiWater, so
            // it decides how data is copied for every later property-grid update.
            base.IsCloneDataForMultiparameterization = false;

        }
        #endregion


        #region Methods General
        /// <summary>
        /// Builds twelve general-page points and registers all twelve. Water-only points
        /// (fabrication number, article number, leakage) go into DevSectionGeneral, the rest into
        /// the base SectionGeneral.
        /// </summary>
        protected override void CreateDataPointsGeneral()
        {
            // All controls for this method come from the General page of the water workspace; a
            // null View here fails on this first line.
            IWaterEditorPageGeneral sectionGeneralView = View.WaterWorkspace.General;

            // NumericDataPoint receives the eight-zero string as its third argument, and the same
            // string is used for each numeric point in this method.
            IEditorDataPoint dataPointFabricationNumber = new NumericDataPoint(Data.DataItems.EDataItem.FABRICATION_NUMBER, sectionGeneralView.SerialNumber, "00000000");

            DevSectionGeneral.FabricationNumber = dataPointFabricationNumber;
            IEditorDataPoint editorDataPointSerial = new NumericDataPoint(Data.DataItems.EDataItem.DEV_NETWORK_SERIAL, sectionGeneralView.SerialNumber, "00000000");
            SectionGeneral.SerialNumber = editorDataPointSerial;
            IEditorDataPoint editorDataPointInstLoc = new NumericDataPoint(Data.DataItems.EDataItem.LABEL_INST_LOC, sectionGeneralView.InstallationLocation, "00000000");
            SectionGeneral.InstallationLocation = editorDataPointInstLoc;
            IEditorDataPoint editorDataPointSoftwareVersion = new CommonDataPoint(Data.DataItems.EDataItem.DEV_SW_VERSION, sectionGeneralView.SoftwareVersion);
            SectionGeneral.SoftwareVersion = editorDataPointSoftwareVersion;
            IEditorDataPoint editorDataPointMedium = new CommonDataPoint(Data.DataItems.EDataItem.MEDIUM, sectionGeneralView.Medium);
            SectionGeneral.Medium = editorDataPointMedium;
            IEditorDataPoint editorDataPointInstallationDate = new CommonDataPoint(Data.DataItems.EDataItem.DEV_CREATION_DATE, sectionGeneralView.InstallationDate);
            SectionGeneral.InstallationDate = editorDataPointInstallationDate;
            IEditorDataPoint editorDataPointBatteryRestTime = new CommonDataPoint(Data.DataItems.EDataItem.BATTERY_REST_TIME, sectionGeneralView.BatteryRestTime);
            SectionGeneral.BatteryRestTime = editorDataPointBatteryRestTime;
            // Unlike most points here, ArtNumDataPoint and LeakageDataPoint take only the view
            // control and no data item, so the item they read is fixed inside those types.
            IEditorDataPoint dataPointArticleNumber = new ArtNumDataPoint(sectionGeneralView.ArticleNumber);
            DevSectionGeneral.ArticelNum = dataPointArticleNumber;
            IEditorDataPoint dataPointLeakage = new LeakageDataPoint(sectionGeneralView.Leakage);
            DevSectionGeneral.Leakage = dataPointLeakage;
            IEditorDataPoint editorDataPointDeviceDate = new CommonDataPoint(Data.DataItems.EDataItem.DEV_CURRENT_DATE, sectionGeneralView.DeviceDate);
            SectionGeneral.DeviceDate = editorDataPointDeviceDate;
            IEditorDataPoint editorDataPointErrorDate = new CommonDataPoint(Data.DataItems.EDataItem.ATM_DEV_DATE, sectionGeneralView.ErrorDate);
            SectionGeneral.ErrorDate = editorDataPointErrorDate;
            // Kept with its concrete type ErrCodeDataPoint. OnShowErrorStatus reads ErrorStatus
            // from SectionGeneral.ErrorCode, so that handler relies on this assignment having been
            // made.
            ErrCodeDataPoint errorCodeDataPoint = new ErrCodeDataPoint(sectionGeneralView.ErrorCode);
            SectionGeneral.ErrorCode = errorCodeDataPoint;
            // Each Add passes the instance just stored in a section property, so the section and
            // base.Controls refer to the same data point objects.
            base.Controls.Add(DevSectionGeneral.FabricationNumber);
            base.Controls.Add(SectionGeneral.InstallationLocation);
            base.Controls.Add(SectionGeneral.SoftwareVersion);
            base.Controls.Add(SectionGeneral.InstallationDate);
            base.Controls.Add(SectionGeneral.BatteryRestTime);
            base.Controls.Add(DevSectionGeneral.ArticelNum);
            base.Controls.Add(DevSectionGeneral.Leakage);
            base.Controls.Add(SectionGeneral.DeviceDate);
            base.Controls.Add(SectionGeneral.ErrorDate);
            base.Controls.Add(SectionGeneral.ErrorCode);
            base.Controls.Add(SectionGeneral.SerialNumber);
            base.Controls.Add(base.SectionGeneral.Medium);


        }
        #endregion


        #region Methods Device Information
        /// <summary>
        /// Creates the device-name point in the base section and the water-only current-flow point,
        /// then registers both.
        /// </summary>
        protected override void CreateDataPointsInformation()
        {
            IWaterEditorPageDeviceInformation deviceInformationView = View.WaterWorkspace.DeviceInformation;

            IEditorDataPoint editorDataPointDeviceName = new CommonDataPoint(Data.DataItems.EDataItem.GUI_DEVICE_NAME, deviceInformationView.DeviceName);
            SectionInformation.DeviceName = editorDataPointDeviceName;
            // The value bound here is the CURRENT_FLOW item, shown in the CurrentFlow control and
            // stored as DevSectionInformation.CurrentFlow.
            IEditorDataPoint editorDataPointDynSlaveAddr = new CommonDataPoint(Data.DataItems.EDataItem.CURRENT_FLOW, deviceInformationView.CurrentFlow);
            DevSectionInformation.CurrentFlow = editorDataPointDynSlaveAddr;
            base.Controls.Add(SectionInformation.DeviceName);
            base.Controls.Add(DevSectionInformation.CurrentFlow);


        }
        #endregion


        #region Methods Consumption
        /// <summary>
        /// Builds ten meter-reading points and registers all ten. Reading values and cut-off data
        /// go into the base SectionConsumption; reverse value, flow maximum and leakage figures go
        /// into DevSectionConsumption.
        /// </summary>
        protected override void CreateDataPointsConsumption()
        {
            // The local variable refers to the MeterReadings page, not the device information
            // page.
            IWaterEditorPageMeterReadings deviceInformationView = View.WaterWorkspace.MeterReadings;

            IEditorDataPoint editorDataPointConsumption = new CommonDataPoint(Data.DataItems.EDataItem.ACTUAL_VALUE, deviceInformationView.CurrentMeterReadingValue);
            SectionConsumption.CurrentConsumptionValue = editorDataPointConsumption;
            IEditorDataPoint editorDataPointRevConsumption = new CommonDataPoint(Data.DataItems.EDataItem.ACTUAL_REV_VALUE, deviceInformationView.CurrentMeterReadingReverseValue);
            DevSectionConsumption.CurrentConsumptionReverseValue = editorDataPointRevConsumption;
            // Only the last cut-off date uses CutOffDateDataPoint; the current cut-off date below
            // is a plain CommonDataPoint.
            IEditorDataPoint editorDataPointLastCutOffDate = new CutOffDateDataPoint(Data.DataItems.EDataItem.LAST_CUTOFF_DATE, deviceInformationView.LastCutOffDate);
            SectionConsumption.LastCutOffDate = editorDataPointLastCutOffDate;
            IEditorDataPoint editorDataPointLastCutOffValue = new CommonDataPoint(Data.DataItems.EDataItem.LAST_CUTOFF_VALUE, deviceInformationView.LastCutOffValue);
            SectionConsumption.LastCutOffValue = editorDataPointLastCutOffValue;
            IEditorDataPoint editorDataPointCutOffDate = new CommonDataPoint(Data.DataItems.EDataItem.CURRENT_CUTOFF_DATE, deviceInformationView.CutOffDate);
            SectionConsumption.CutOffDate = editorDataPointCutOffDate;
            IEditorDataPoint editorDataPointFlowMaximum = new CommonDataPoint(Data.DataItems.EDataItem.TECH_FLOW_MAX_OCC, deviceInformationView.FlowMaximum);
            DevSectionConsumption.FlowMaximum = editorDataPointFlowMaximum;
            IEditorDataPoint editorDataPointFlowMaximumDate = new CommonDataPoint(Data.DataItems.EDataItem.ATM_FLOW_DATE, deviceInformationView.FlowMaximumDate);
            DevSectionConsumption.FlowMaximumDate = editorDataPointFlowMaximumDate;
            IEditorDataPoint editorDataPointFlowDurationExceedance = new CommonDataPoint(Data.DataItems.EDataItem.FLOW_DURATION_EXCEED, deviceInformationView.FlowDurationExceedance);
            DevSectionConsumption.FlowDurationExceedance = editorDataPointFlowDurationExceedance;
            IEditorDataPoint editorDataPointLeakageDate = new CommonDataPoint(Data.DataItems.EDataItem.TECH_LEAKAGE_DATE, deviceInformationView.LeakageDate);
            DevSectionConsumption.LeakageDate = editorDataPointLeakageDate;
            IEditorDataPoint editorDataPointLeakageDuration = new CommonDataPoint(Data.DataItems.EDataItem.TECH_LEAKAGE_DURATION, deviceInformationView.LeakageDuration);
            DevSectionConsumption.LeakageDuration = editorDataPointLeakageDuration;
            base.Controls.Add(SectionConsumption.CurrentConsumptionValue);
            base.Controls.Add(DevSectionConsumption.CurrentConsumptionReverseValue);
            base.Controls.Add(SectionConsumption.LastCutOffDate);
            base.Controls.Add(SectionConsumption.LastCutOffValue);
            base.Controls.Add(SectionConsumption.CutOffDate);
            base.Controls.Add(DevSectionConsumption.FlowMaximum);
            base.Controls.Add(DevSectionConsumption.FlowMaximumDate);
            base.Controls.Add(DevSectionConsumption.FlowDurationExceedance);
            base.Controls.Add(DevSectionConsumption.LeakageDate);
            base.Controls.Add(DevSectionConsumption.LeakageDuration);

        }

        #endregion


        #region Methods Statistics
        /// <summary>
        /// Fills the base SectionStatistics with the last month-end date and twelve monthly values
        /// and registers all thirteen. For example, LAST_MONTH_VALUE_05 is bound to
        /// StatisticValueMonth05 and stored in the property of the same number.
        /// </summary>
        protected override void CreateDataPointsStatistics()
        {
            // Taken through the common IEditorPageStatisticalValues interface, so the statistics
            // page has no water-specific members here.
            IEditorPageStatisticalValues statisticsView = View.WaterWorkspace.StatisticalValues;


            IEditorDataPoint dataPointMonthEnd = new DateOfLastMonthEndDataPoint(Data.DataItems.EDataItem.LAST_MONTH_END, statisticsView.DateOfLastMonthEnd);
            SectionStatistics.DateOfLastMonthEnd = dataPointMonthEnd;
            // Monthly values are typed IStatisticDataPoint rather than IEditorDataPoint because
            // the SectionStatistics slots take that type.
            IStatisticDataPoint dataPointStatisticValueM01 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_01, statisticsView.StatisticValueMonth01);
            SectionStatistics.StatisticValueMonth01 = dataPointStatisticValueM01;
            IStatisticDataPoint dataPointStatisticValueM02 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_02, statisticsView.StatisticValueMonth02);
            SectionStatistics.StatisticValueMonth02 = dataPointStatisticValueM02;
            IStatisticDataPoint dataPointStatisticValueM03 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_03, statisticsView.StatisticValueMonth03);
            SectionStatistics.StatisticValueMonth03 = dataPointStatisticValueM03;
            IStatisticDataPoint dataPointStatisticValueM04 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_04, statisticsView.StatisticValueMonth04);
            SectionStatistics.StatisticValueMonth04 = dataPointStatisticValueM04;
            IStatisticDataPoint dataPointStatisticValueM05 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_05, statisticsView.StatisticValueMonth05);
            SectionStatistics.StatisticValueMonth05 = dataPointStatisticValueM05;
            IStatisticDataPoint dataPointStatisticValueM06 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_06, statisticsView.StatisticValueMonth06);
            SectionStatistics.StatisticValueMonth06 = dataPointStatisticValueM06;
            IStatisticDataPoint dataPointStatisticValueM07 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_07, statisticsView.StatisticValueMonth07);
            SectionStatistics.StatisticValueMonth07 = dataPointStatisticValueM07;
            IStatisticDataPoint dataPointStatisticValueM08 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_08, statisticsView.StatisticValueMonth08);
            SectionStatistics.StatisticValueMonth08 = dataPointStatisticValueM08;
            IStatisticDataPoint dataPointStatisticValueM09 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_09, statisticsView.StatisticValueMonth09);
            SectionStatistics.StatisticValueMonth09 = dataPointStatisticValueM09;
            IStatisticDataPoint dataPointStatisticValueM10 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_10, statisticsView.StatisticValueMonth10);
            SectionStatistics.StatisticValueMonth10 = dataPointStatisticValueM10;
            IStatisticDataPoint dataPointStatisticValueM11 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_11, statisticsView.StatisticValueMonth11);
            SectionStatistics.StatisticValueMonth11 = dataPointStatisticValueM11;
            IStatisticDataPoint dataPointStatisticValueM12 = new StatisticDataPoint(Data.DataItems.EDataItem.LAST_MONTH_VALUE_12, statisticsView.StatisticValueMonth12);
            SectionStatistics.StatisticValueMonth12 = dataPointStatisticValueM12;
            base.Controls.Add(SectionStatistics.DateOfLastMonthEnd);
            base.Controls.Add(SectionStatistics.StatisticValueMonth01);
            base.Controls.Add(SectionStatistics.StatisticValueMonth02);
            base.Controls.Add(SectionStatistics.StatisticValueMonth03);
            base.Controls.Add(SectionStatistics.StatisticValueMonth04);
            base.Controls.Add(SectionStatistics.StatisticValueMonth05);
            base.Controls.Add(SectionStatistics.StatisticValueMonth06);
            base.Controls.Add(SectionStatistics.StatisticValueMonth07);
            base.Controls.Add(SectionStatistics.StatisticValueMonth08);
            base.Controls.Add(SectionStatistics.StatisticValueMonth09);
            base.Controls.Add(SectionStatistics.StatisticValueMonth10);
            base.Controls.Add(SectionStatistics.StatisticValueMonth11);
            base.Controls.Add(SectionStatistics.StatisticValueMonth12);
        }
        #endregion


        #region Methods RadioSettings
        /// <summary>
        /// Creates the radio mode, radio system and four walk-by points in the base SectionRadio
        /// and adds all six to base.Controls.
        /// </summary>
        protected override void CreateDataPointsRadioSettings()
        {
            IEditorPageRadioSettings radioView = View.WaterWorkspace.RadioSettings;

            // RfModeDataPoint and RfSystemDataPoint receive the whole radio page rather than one
            // control, so they can reach several of its controls.
            IEditorDataPoint RFMode = new RfModeDataPoint(radioView);
            SectionRadio.RFMode = RFMode;

            IEditorDataPoint RFSystem = new RfSystemDataPoint(radioView);
            SectionRadio.RFSystem = RFSystem;

            #region walkby
            // Each walk-by point wraps exactly one radio page control and is built without a data
            // item argument.
            IEditorDataPoint WalkByTypeOfRead = new WalkByTypeOfReadDataPoint(radioView.WalkByTypeOfRead);
            SectionRadio.WalkByTypeOfRead = WalkByTypeOfRead;
            IEditorDataPoint WalkByDelayDays = new WalkByDelayDaysDataPoint(radioView.WalkByDelayDays);
            SectionRadio.WalkByDelayDays = WalkByDelayDays;
            IEditorDataPoint WalkByHours = new WalkByHoursDataPoint(radioView.WalkByHours);
            SectionRadio.WalkByHours = WalkByHours;
            IEditorDataPoint WalkByNoTransmission = new WalkByNoTransmissionDataPoint(radioView.WalkByNoTransmission);
            SectionRadio.WalkByNoTransmission = WalkByNoTransmission;
            #endregion


            base.Controls.Add(SectionRadio.RFMode);
            base.Controls.Add(SectionRadio.RFSystem);

            #region walkby
            base.Controls.Add(SectionRadio.WalkByTypeOfRead);
            base.Controls.Add(SectionRadio.WalkByDelayDays);
            base.Controls.Add(SectionRadio.WalkByHours);
            base.Controls.Add(SectionRadio.WalkByNoTransmission);
            #endregion


        }
        #endregion


        #region Handler
        /// <summary>
        /// Switches the workspace display into error mode, then shows the error code's ErrorStatus
        /// at ERROR level. It needs CreateDataPointsGeneral to have set SectionGeneral.ErrorCode,
        /// or the status read throws NullReferenceException.
        /// </summary>
        protected override void OnShowErrorStatus(object sender_, EventArgs evArgs_)
        {
            View.WaterWorkspace.Display.Setting = DisplaySetting.MODE_ERROR;
            View.WaterWorkspace.Display.Status.SetStatus(SectionGeneral.ErrorCode.ErrorStatus, Taldetec.Api.Enums.StatusLevel.ERROR);
        }
        #endregion


        #region Methods
        /// <summary>
        /// A new Data2GuiWater is built on every call with the current view, model, configuration
        /// collection, clone flag and command result, and Execute then performs the transfer to the
        /// view.
        /// </summary>
        protected override void AssignDataToPropertyGrids(CommandFinishedEventArgs evArgs_)
        {
            Data2GuiWater data2Gui = new Data2GuiWater(View, base.Model, base.ConfigDataCollection, base.IsCloneDataForMultiparameterization, evArgs_);
            data2Gui.Execute();
        }

        /// <summary>
        /// Returns null when the water view's header does not implement IDeviceHeader, because the
        /// cast uses as.
        /// </summary>
        protected override IDeviceHeader GetViewHeader()
        {
            return View.Header as IDeviceHeader;
        }
        #endregion
    }

    /// <summary>
    /// Water-only meter-reading points; each property is null until CreateDataPointsConsumption
    /// assigns it.
    /// </summary>
    public class WaterSectionConsumption
    {
        public IEditorDataPoint CurrentConsumptionReverseValue
        {
            get;
            set;
        }

        public IEditorDataPoint FlowMaximum
        {
            get;
            set;
        }

        public IEditorDataPoint FlowMaximumDate
        {
            get;
            set;
        }

        public IEditorDataPoint FlowDurationExceedance
        {
            get;
            set;
        }

        public IEditorDataPoint LeakageDuration
        {
            get;
            set;
        }

        public IEditorDataPoint LeakageDate
        {
            get;
            set;
        }
    }



    /// <summary>
    /// Water-only general points; all three are assigned in CreateDataPointsGeneral, and ArticelNum
    /// holds the ArtNumDataPoint.
    /// </summary>
    public class WaterSectionGeneral
    {
        public IEditorDataPoint FabricationNumber
        {
            get;
            set;
        }
        public IEditorDataPoint ArticelNum
        {
            get;
            set;
        }
        public IEditorDataPoint Leakage
        {
            get;
            set;
        }
    }


    /// <summary>
    /// Water-only information point; CurrentFlow is assigned in CreateDataPointsInformation and is
    /// null before then.
    /// </summary>
    public class WaterSectionInformation
    {

        public IEditorDataPoint CurrentFlow
        {
            get;
            set;
        }
    }
}
