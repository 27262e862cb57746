using System;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Enums;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Gui.Module.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.module.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.module.Design.Devices.Presenter.DataManagement;
using Taldetec.Api.Gui.Module.Design.Devices.View.Pattern;

namespace Taldetec.Api.Gui.Module.Design.Devices.Presenter.DataManagement
{
    /// <summary>
    /// Data manager of the radio modules: binds the device and channel data items to the editors
    /// of the module workspace pages; Data2GuiModule fills the parameter grids.
    /// </summary>
    public class DataManagerModule : CommonDeviceDataManager
    {
        #region properties

        private ModuleSectionGeneral DevSectionGeneral { get; set; }
        private ModuleSectionConsumption DevSectionConsumption { get; set; }

        private new IModuleView View { get { return base.View as IModuleView; } }

        #endregion

        #region methods

        public DataManagerModule(IModel model_, IModuleView view_)
            : base(model_, view_)
        {
            DevSectionGeneral = new ModuleSectionGeneral();
            DevSectionConsumption = new ModuleSectionConsumption();
        }

        private IDeviceWorkspace GetWorkspace()
        {
            return View.ModuleWorkspace;
        }

        protected override void CreateDataPointsGeneral()
        {
            var generalView = View.ModuleWorkspace.General;

            SectionGeneral.SerialNumber = new NumericDataPoint(EDataItem.DEV_NETWORK_SERIAL, generalView.SerialNumber, "00000000");
            SectionGeneral.InstallationLocation = new CommonDataPoint(EDataItem.LABEL_INST_LOC, generalView.InstallationLocation);
            SectionGeneral.SoftwareVersion = new CommonDataPoint(EDataItem.DEV_SW_VERSION, generalView.SoftwareVersion);
            SectionGeneral.Medium = new MediumDataPointModule(generalView.Medium);
            SectionGeneral.InstallationDate = new CommonDataPoint(EDataItem.DEV_CREATION_DATE, generalView.InstallationDate);
            SectionGeneral.BatteryRestTime = new CommonDataPoint(EDataItem.BATTERY_REST_TIME, generalView.BatteryRestTime);
            SectionGeneral.DeviceDate = new CommonDataPoint(EDataItem.DEV_CURRENT_DATE, generalView.DeviceDate);
            SectionGeneral.ErrorDate = new CommonDataPoint(EDataItem.ATM_DEV_DATE, generalView.ErrorDate);
            SectionGeneral.ErrorCode = new ErrorCodeDataPointModule(generalView.ErrorCode);
            DevSectionGeneral.FabricationNumber = new NumericDataPoint(EDataItem.FABRICATION_NUMBER, generalView.ChanSerialNumber, "00000000");
            DevSectionGeneral.ChanLocation = new CommonDataPoint(EDataItem.LABEL_INST_LOC, generalView.ChanLocation);
            DevSectionGeneral.ErrorDateCh = new CommonDataPoint(EDataItem.ATM_DEV_DATE, generalView.ErrorDateCh);
            DevSectionGeneral.ErrorCodeCh = new ErrorCodeDataPointModule(generalView.ErrorCodeCh);
            DevSectionGeneral.ArticelNum = new ArtNumDataPoint(generalView.ArticleNumber);
            DevSectionGeneral.Leakage = new LeakageDataPoint(generalView.Leakage);

            Controls.Add(SectionGeneral.SerialNumber);
            Controls.Add(SectionGeneral.InstallationLocation);
            Controls.Add(SectionGeneral.SoftwareVersion);
            Controls.Add(SectionGeneral.Medium);
            Controls.Add(SectionGeneral.InstallationDate);
            Controls.Add(SectionGeneral.BatteryRestTime);
            Controls.Add(SectionGeneral.DeviceDate);
            Controls.Add(SectionGeneral.ErrorDate);
            Controls.Add(SectionGeneral.ErrorCode);
            Controls.Add(DevSectionGeneral.FabricationNumber);
            Controls.Add(DevSectionGeneral.ChanLocation);
            Controls.Add(DevSectionGeneral.ErrorDateCh);
            Controls.Add(DevSectionGeneral.ErrorCodeCh);
            Controls.Add(DevSectionGeneral.ArticelNum);
            Controls.Add(DevSectionGeneral.Leakage);
        }

        protected override void CreateDataPointsInformation()
        {
            SectionInformation.DeviceName = new CommonDataPoint(EDataItem.GUI_DEVICE_NAME, View.ModuleWorkspace.DeviceInformation.DeviceName);
            Controls.Add(SectionInformation.DeviceName);
        }

        protected override void CreateDataPointsConsumption()
        {
            var readingsView = View.ModuleWorkspace.MeterReadings;

            SectionConsumption.CurrentConsumptionValue = new CommonDataPoint(EDataItem.ACTUAL_VALUE, readingsView.CurrentMeterReadingValue);
            SectionConsumption.LastCutOffDate = new CutOffDateDataPoint(EDataItem.LAST_CUTOFF_DATE, readingsView.LastCutOffDate);
            SectionConsumption.LastCutOffValue = new CommonDataPoint(EDataItem.LAST_CUTOFF_VALUE, readingsView.LastCutOffValue);
            SectionConsumption.CutOffDate = new CommonDataPoint(EDataItem.CURRENT_CUTOFF_DATE, readingsView.CutOffDate);
            DevSectionConsumption.LeakageDate = new CommonDataPoint(EDataItem.TECH_LEAKAGE_DATE, readingsView.LeakageDate);
            DevSectionConsumption.LeakageDuration = new CommonDataPoint(EDataItem.TECH_LEAKAGE_DURATION, readingsView.LeakageDuration);

            Controls.Add(SectionConsumption.CurrentConsumptionValue);
            Controls.Add(SectionConsumption.LastCutOffDate);
            Controls.Add(SectionConsumption.LastCutOffValue);
            Controls.Add(SectionConsumption.CutOffDate);
            Controls.Add(DevSectionConsumption.LeakageDate);
            Controls.Add(DevSectionConsumption.LeakageDuration);
        }

        protected override void CreateDataPointsStatistics()
        {
            IEditorPageStatisticalValues statisticsView = GetWorkspace().StatisticalValues;

            SectionStatistics.DateOfLastMonthEnd = new DateOfLastMonthEndDataPoint(EDataItem.LAST_MONTH_END, statisticsView.DateOfLastMonthEnd);
            Controls.Add(SectionStatistics.DateOfLastMonthEnd);
            SectionStatistics.StatisticValueMonth01 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_01, statisticsView.StatisticValueMonth01);
            Controls.Add(SectionStatistics.StatisticValueMonth01);
            SectionStatistics.StatisticValueMonth02 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_02, statisticsView.StatisticValueMonth02);
            Controls.Add(SectionStatistics.StatisticValueMonth02);
            SectionStatistics.StatisticValueMonth03 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_03, statisticsView.StatisticValueMonth03);
            Controls.Add(SectionStatistics.StatisticValueMonth03);
            SectionStatistics.StatisticValueMonth04 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_04, statisticsView.StatisticValueMonth04);
            Controls.Add(SectionStatistics.StatisticValueMonth04);
            SectionStatistics.StatisticValueMonth05 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_05, statisticsView.StatisticValueMonth05);
            Controls.Add(SectionStatistics.StatisticValueMonth05);
            SectionStatistics.StatisticValueMonth06 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_06, statisticsView.StatisticValueMonth06);
            Controls.Add(SectionStatistics.StatisticValueMonth06);
            SectionStatistics.StatisticValueMonth07 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_07, statisticsView.StatisticValueMonth07);
            Controls.Add(SectionStatistics.StatisticValueMonth07);
            SectionStatistics.StatisticValueMonth08 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_08, statisticsView.StatisticValueMonth08);
            Controls.Add(SectionStatistics.StatisticValueMonth08);
            SectionStatistics.StatisticValueMonth09 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_09, statisticsView.StatisticValueMonth09);
            Controls.Add(SectionStatistics.StatisticValueMonth09);
            SectionStatistics.StatisticValueMonth10 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_10, statisticsView.StatisticValueMonth10);
            Controls.Add(SectionStatistics.StatisticValueMonth10);
            SectionStatistics.StatisticValueMonth11 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_11, statisticsView.StatisticValueMonth11);
            Controls.Add(SectionStatistics.StatisticValueMonth11);
            SectionStatistics.StatisticValueMonth12 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_12, statisticsView.StatisticValueMonth12);
            Controls.Add(SectionStatistics.StatisticValueMonth12);
        }

        protected override void CreateDataPointsRadioSettings()
        {
            IEditorPageRadioSettings radioView = GetWorkspace().RadioSettings;

            SectionRadio.RFMode = new RfModeDataPoint(radioView);
            SectionRadio.RFSystem = new RfSystemDataPoint(radioView);
            SectionRadio.WalkByTypeOfRead = new WalkByTypeOfReadDataPoint(radioView.WalkByTypeOfRead);
            SectionRadio.WalkByDelayDays = new WalkByDelayDaysDataPoint(radioView.WalkByDelayDays);
            SectionRadio.WalkByHours = new WalkByHoursDataPoint(radioView.WalkByHours);
            SectionRadio.WalkByNoTransmission = new WalkByNoTransmissionDataPoint(radioView.WalkByNoTransmission);

            Controls.Add(SectionRadio.RFMode);
            Controls.Add(SectionRadio.RFSystem);
            Controls.Add(SectionRadio.WalkByTypeOfRead);
            Controls.Add(SectionRadio.WalkByDelayDays);
            Controls.Add(SectionRadio.WalkByHours);
            Controls.Add(SectionRadio.WalkByNoTransmission);
        }

        protected override void OnShowErrorStatus(object sender_, EventArgs evArgs_)
        {
            IStatusDisplay display = GetWorkspace().Display;
            display.Setting = DisplaySetting.Status;
            display.Status.SetStatus(SectionGeneral.ErrorCode.ErrorStatus, StatusLevel.Error);
        }

        protected override IDeviceHeader GetViewHeader()
        {
            return View.Header;
        }

        protected override void AssignDataToPropertyGrids(CommandFinishedEventArgs evArgs_)
        {
            var data2Gui = new Data2GuiModule(View, Model, ConfigDataCollection, IsCloneDataForMultiparameterization, evArgs_);
            data2Gui.Execute();
        }

        #endregion
    }
}
