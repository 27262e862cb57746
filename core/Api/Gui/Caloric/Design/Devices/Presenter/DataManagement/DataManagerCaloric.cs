/*
 * Binds the heat cost allocator's device data items to the editors of the caloric workspace and
 * hands its configuration data to the parameter grids. The base class drives the work through
 * abstract hooks. Each CreateDataPoints override pairs EDataItem values with the editors of one
 * workspace page, keeps named data points in the section objects and adds every data point to
 * Controls. The consumption, statistics and radio pages shared with other families are bound
 * through the base helpers, and the caloric extras are added here. AssignDataToPropertyGrids
 * places the original configuration set and a clone of it in the single and multi-parameter grids
 * and in the model.
 */
using System;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Gui.Caloric.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Common.Properties;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.DataManagement
{
    /// <summary>
    /// Data manager of the heat cost allocator: binds the device data items to the editors of the
    /// caloric workspace pages and puts the configuration data into the parameter grids.
    /// </summary>
    public class DataManagerCaloric : CommonDeviceDataManager
    {
        #region properties

        /// <summary>
        /// Holds the caloric-only information data points beside the common SectionInformation. It
        /// is created in the constructor and filled by CreateDataPointsInformation.
        /// </summary>
        private CaloricSectionInformation DevSectionInformation { get; set; }

        /// <summary>
        /// Hides the base View behind the caloric view type. The cast uses as, so a view that is
        /// not an ICaloricView gives null here, and the workspace lookups below then throw
        /// NullReferenceException.
        /// </summary>
        private new ICaloricView View { get { return base.View as ICaloricView; } }

        #endregion

        #region methods

        public DataManagerCaloric(IModel model_, ICaloricView view_)
            : base(model_, view_)
        {
            DevSectionInformation = new CaloricSectionInformation();
        }

        protected override void CreateDataPointsGeneral()
        {
            var generalView = View.CaloricWorkspace.General;

            // Each data point pairs a data item with its editor, while the device type and error
            // code data points take only the editor. The serial number gets the pattern
            // "00000000", which as a .NET numeric format would show 1234 as 00001234.
            SectionGeneral.SerialNumber = new NumericDataPoint(EDataItem.FABRICATION_NUMBER, generalView.SerialNumber, "00000000");
            SectionGeneral.InstallationLocation = new CommonDataPoint(EDataItem.LABEL_INST_LOC, generalView.InstallationLocation);
            SectionGeneral.DeviceType = new DeviceTypeDataPoint(generalView.DeviceType);
            SectionGeneral.SoftwareVersion = new CommonDataPoint(EDataItem.DEV_SW_VERSION, generalView.SoftwareVersion);
            SectionGeneral.Medium = new CommonDataPoint(EDataItem.MEDIUM, generalView.Medium);
            SectionGeneral.InstallationDate = new CommonDataPoint(EDataItem.DEV_CREATION_DATE, generalView.InstallationDate);
            SectionGeneral.BatteryRestTime = new CommonDataPoint(EDataItem.BATTERY_REST_TIME, generalView.BatteryRestTime);
            SectionGeneral.DeviceDate = new CommonDataPoint(EDataItem.DEV_CURRENT_DATE, generalView.DeviceDate);
            SectionGeneral.ErrorDate = new CommonDataPoint(EDataItem.ATM_DEV_DATE, generalView.ErrorDate);
            SectionGeneral.ErrorCode = new ErrorCodeDataPointCaloric(generalView.ErrorCode);

            // Every data point is added to Controls as well as stored in SectionGeneral. The base
            // ShowErrorStatus reads SectionGeneral.ErrorCode, so it depends on this method having
            // run.
            Controls.Add(SectionGeneral.SerialNumber);
            Controls.Add(SectionGeneral.InstallationLocation);
            Controls.Add(SectionGeneral.DeviceType);
            Controls.Add(SectionGeneral.SoftwareVersion);
            Controls.Add(SectionGeneral.Medium);
            Controls.Add(SectionGeneral.InstallationDate);
            Controls.Add(SectionGeneral.BatteryRestTime);
            Controls.Add(SectionGeneral.DeviceDate);
            Controls.Add(SectionGeneral.ErrorDate);
            Controls.Add(SectionGeneral.ErrorCode);
        }

        protected override void CreateDataPointsInformation()
        {
            var informationView = View.CaloricWorkspace.DeviceInformation;

            // The device name goes to the common SectionInformation and the rest to
            // DevSectionInformation. KLevel gets the pattern "0.000", so as a .NET format 1.5
            // would show as 1.500.
            SectionInformation.DeviceName = new CommonDataPoint(EDataItem.GUI_DEVICE_NAME, informationView.DeviceName);
            DevSectionInformation.MeasureAlgorithm = new CommonDataPoint(EDataItem.CaloricAlgorithmSelectR, informationView.MeasureAlgorithm);
            DevSectionInformation.SensorType = new SensorTypeDataPoint(informationView.SensorType);
            DevSectionInformation.SensorCategory = new SensorCategoryDataPoint(informationView.SensorCategory);
            DevSectionInformation.KLevel = new KLevelDataPoint(informationView.KLevel, "0.000");
            DevSectionInformation.KCHF = new KchfDataPoint(informationView.Kchf);
            DevSectionInformation.KC2F = new Kc2FDataPoint(informationView.Kc2F);
            DevSectionInformation.KQ = new KqDataPoint(informationView.Kq);
            DevSectionInformation.SummerMonth = new SummerMonthDataPoint(informationView.SummerMonth);
            DevSectionInformation.WheelCounterBehavior = new CommonDataPoint(EDataItem.DC_WheelCounterBehaviorBit, informationView.WheelCounterBehavior);
            DevSectionInformation.SuppressBatteryWarning = new CommonDataPoint(EDataItem.DC_SuppressBatteryWarningBit, informationView.SuppressBatteryWarning);
            DevSectionInformation.ShowPlainText = new CommonDataPoint(EDataItem.DC_ShowPlainTextOpenBit, informationView.ShowPlainText);
            DevSectionInformation.SuppressValueDuringError = new CommonDataPoint(EDataItem.DC_SuppressValueDuringErrorBit, informationView.SuppressValueDuringError);
            DevSectionInformation.OpenDate1 = new CommonDataPoint(EDataItem.OpenDate1R, informationView.OpenDate1);
            DevSectionInformation.OpenDate2 = new CommonDataPoint(EDataItem.OpenDate2R, informationView.OpenDate2);
            DevSectionInformation.OpenDate3 = new CommonDataPoint(EDataItem.OpenDate3R, informationView.OpenDate3);

            Controls.Add(SectionInformation.DeviceName);
            Controls.Add(DevSectionInformation.MeasureAlgorithm);
            Controls.Add(DevSectionInformation.SensorType);
            Controls.Add(DevSectionInformation.SensorCategory);
            Controls.Add(DevSectionInformation.KLevel);
            Controls.Add(DevSectionInformation.KCHF);
            Controls.Add(DevSectionInformation.KC2F);
            Controls.Add(DevSectionInformation.KQ);
            Controls.Add(DevSectionInformation.SummerMonth);
            Controls.Add(DevSectionInformation.WheelCounterBehavior);
            Controls.Add(DevSectionInformation.SuppressBatteryWarning);
            Controls.Add(DevSectionInformation.ShowPlainText);
            Controls.Add(DevSectionInformation.SuppressValueDuringError);
            Controls.Add(DevSectionInformation.OpenDate1);
            Controls.Add(DevSectionInformation.OpenDate2);
            Controls.Add(DevSectionInformation.OpenDate3);
        }

        protected override void CreateDataPointsConsumption()
        {
            var readingsView = View.CaloricWorkspace.MeterReadings;

            // The base helper binds the rows shared with other device families. The caloric rows
            // below are only added to Controls, with no section property through which to reach
            // them later.
            CreateDataPointsConsumption(readingsView);

            // The previous-year cut-off date uses the same CutOffDateDataPoint type as the last
            // cut-off date. The temperatures and their limits use MaxMinTempDataPoint, and the
            // dates and counters use CommonDataPoint.
            Controls.Add(new CutOffDateDataPoint(EDataItem.CutoffDatePreviousYear, readingsView.PreviousCutOffDate));
            Controls.Add(new MaxMinTempDataPoint(EDataItem.LastSaisonMaxTemp, readingsView.LastSaisonMaxTemp));
            Controls.Add(new CommonDataPoint(EDataItem.LastSaisonMaxTempDate, readingsView.LastSaisonMaxTempDate));
            Controls.Add(new MaxMinTempDataPoint(EDataItem.TemperatureMax, readingsView.MaxTempUpperLimit));
            Controls.Add(new CommonDataPoint(EDataItem.LastSaisonTempMaxCounter, readingsView.LastSaisonMaxTempCounter));
            Controls.Add(new MaxMinTempDataPoint(EDataItem.LastSaisonMinTemp, readingsView.LastSaisonMinTemp));
            Controls.Add(new CommonDataPoint(EDataItem.LastSaisonMinTempDate, readingsView.LastSaisonMinTempDate));
            Controls.Add(new MaxMinTempDataPoint(EDataItem.TemperatureMin, readingsView.MinTempLowerLimit));
            Controls.Add(new CommonDataPoint(EDataItem.LastSaisonTempMinCounter, readingsView.LastSaisonMinTempCounter));
        }

        protected override void CreateDataPointsStatistics()
        {
            // The statistics and radio pages are bound entirely by the base helpers; only the
            // caloric page view is chosen here.
            CreateDataPointsStatistics(View.CaloricWorkspace.StatisticalValues);
        }

        protected override void CreateDataPointsRadioSettings()
        {
            CreateDataPointsRadioSettings(View.CaloricWorkspace.RadioSettings);
        }

        protected override void OnShowErrorStatus(object sender_, EventArgs evArgs_)
        {
            // Shows the error held by SectionGeneral.ErrorCode on the workspace's Display page.
            ShowErrorStatus(View.CaloricWorkspace.Display);
        }

        protected override IDeviceHeader GetViewHeader()
        {
            // The header belongs to the view itself, not to a workspace page.
            return View.Header;
        }

        /// <summary>
        /// The configuration data go to the parameter grid and a copy of them to the
        /// multi-parameter grid; in multi-parameter mode the other way round.
        /// </summary>
        protected override void AssignDataToPropertyGrids(CommandFinishedEventArgs evArgs_)
        {
            // If there is no configuration data yet, or the clone is not a DeviceDataItemsSet,
            // nothing is assigned and the grids and the model keep what they held before.
            DeviceDataItemsSet original = ConfigDataCollection;
            if (original == null)
                return;

            var clone = original.CloneReplace() as DeviceDataItemsSet;
            if (clone == null)
                return;

            // A null evArgs_ sets the flag passed to SetSingleParamMode, and any finished-command
            // arguments clear it.
            bool restorePowerOnFlag = (evArgs_ == null);
            // The multi-parameterization flag decides which set goes where. When it is false, the
            // original goes to the parameter grid and ConfigData, and the clone goes to the
            // multi-parameter grid and DeviceDataForWriteMp. When it is true, the two swap. Either
            // way the two grids hold separate objects.
            DeviceDataItemsSet single = IsCloneDataForMultiparameterization ? clone : original;
            DeviceDataItemsSet multi = IsCloneDataForMultiparameterization ? original : clone;
            single.SetSingleParamMode(restorePowerOnFlag);
            multi.SetMultiParamMode();

            // Each grid and its model property get the same object, so edits made in a property
            // grid change the set the model holds.
            View.CaloricWorkspace.ParameterSettings.PropertyGrid.SelectedObject = single;
            View.CaloricWorkspace.MultiParameterSettings.PropertyGrid.SelectedObject = multi;
            ((IPropertyConfigData)Model).ConfigData = single;
            ((IPropertyDeviceDataForWriteMp)Model).DeviceDataForWriteMp = multi;
        }

        #endregion
    }
}
