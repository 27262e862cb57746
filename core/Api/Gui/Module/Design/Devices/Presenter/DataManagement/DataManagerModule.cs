/*
 * Binds the radio module view to its device data by creating one data point per editor field. Each
 * CreateDataPoints override takes the matching page of View.ModuleWorkspace and creates points
 * that tie a data item to a view field. It then adds every point to Controls. Module-only points
 * are kept in DevSectionGeneral and DevSectionConsumption, apart from the inherited sections.
 * GetViewHeader and OnShowErrorStatus point the base logic at this view's header and display.
 * AssignDataToPropertyGrids hands each finished command to a new Data2GuiModule.
 */
using System;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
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

        /// <summary>
        /// Holders for the module's channel and leakage points. They are created in the constructor
        /// and filled by the Create methods below.
        /// </summary>
        private ModuleSectionGeneral DevSectionGeneral { get; set; }
        private ModuleSectionConsumption DevSectionConsumption { get; set; }

        /// <summary>
        /// Casts the base view with "as" to IModuleView. Every override below goes through it to
        /// reach ModuleWorkspace or Header.
        /// </summary>
        private new IModuleView View { get { return base.View as IModuleView; } }

        #endregion

        #region methods

        public DataManagerModule(IModel model_, IModuleView view_)
            : base(model_, view_)
        {
            DevSectionGeneral = new ModuleSectionGeneral();
            DevSectionConsumption = new ModuleSectionConsumption();
        }

        protected override void CreateDataPointsGeneral()
        {
            var generalView = View.ModuleWorkspace.General;

            SectionGeneral.SerialNumber = new NumericDataPoint(EDataItem.DEV_NETWORK_SERIAL, generalView.SerialNumber, "00000000");
            // LABEL_INST_LOC and ATM_DEV_DATE are bound twice: once here to the device fields, and
            // again below to the channel fields ChanLocation and ErrorDateCh.
            SectionGeneral.InstallationLocation = new CommonDataPoint(EDataItem.LABEL_INST_LOC, generalView.InstallationLocation);
            SectionGeneral.SoftwareVersion = new CommonDataPoint(EDataItem.DEV_SW_VERSION, generalView.SoftwareVersion);
            SectionGeneral.Medium = new MediumDataPointModule(generalView.Medium);
            SectionGeneral.InstallationDate = new CommonDataPoint(EDataItem.DEV_CREATION_DATE, generalView.InstallationDate);
            SectionGeneral.BatteryRestTime = new CommonDataPoint(EDataItem.BATTERY_REST_TIME, generalView.BatteryRestTime);
            SectionGeneral.DeviceDate = new CommonDataPoint(EDataItem.DEV_CURRENT_DATE, generalView.DeviceDate);
            SectionGeneral.ErrorDate = new CommonDataPoint(EDataItem.ATM_DEV_DATE, generalView.ErrorDate);
            SectionGeneral.ErrorCode = new ErrorCodeDataPointModule(generalView.ErrorCode);
            // FabricationNumber is shown in the ChanSerialNumber field with the same "00000000"
            // argument as the network serial number.
            DevSectionGeneral.FabricationNumber = new NumericDataPoint(EDataItem.FABRICATION_NUMBER, generalView.ChanSerialNumber, "00000000");
            DevSectionGeneral.ChanLocation = new CommonDataPoint(EDataItem.LABEL_INST_LOC, generalView.ChanLocation);
            DevSectionGeneral.ErrorDateCh = new CommonDataPoint(EDataItem.ATM_DEV_DATE, generalView.ErrorDateCh);
            DevSectionGeneral.ErrorCodeCh = new ErrorCodeDataPointModule(generalView.ErrorCodeCh);
            DevSectionGeneral.ArticelNum = new ArtNumDataPoint(generalView.ArticleNumber);
            DevSectionGeneral.Leakage = new LeakageDataPoint(generalView.Leakage);

            // Creating a point does not register it. Each one must also be added to Controls here
            // to join the manager's collection.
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

            // The inherited helper creates the standard consumption points on the readings page.
            // Only the two leakage points are added on top.
            CreateDataPointsConsumption(readingsView);
            DevSectionConsumption.LeakageDate = new CommonDataPoint(EDataItem.TECH_LEAKAGE_DATE, readingsView.LeakageDate);
            DevSectionConsumption.LeakageDuration = new CommonDataPoint(EDataItem.TECH_LEAKAGE_DURATION, readingsView.LeakageDuration);

            Controls.Add(DevSectionConsumption.LeakageDate);
            Controls.Add(DevSectionConsumption.LeakageDuration);
        }

        protected override void CreateDataPointsStatistics()
        {
            // Statistics and radio settings use the inherited helpers unchanged, each pointed at
            // its workspace page.
            CreateDataPointsStatistics(View.ModuleWorkspace.StatisticalValues);
        }

        protected override void CreateDataPointsRadioSettings()
        {
            CreateDataPointsRadioSettings(View.ModuleWorkspace.RadioSettings);
        }

        protected override void OnShowErrorStatus(object sender_, EventArgs evArgs_)
        {
            // The error status is shown on the workspace's Display page.
            ShowErrorStatus(View.ModuleWorkspace.Display);
        }

        protected override IDeviceHeader GetViewHeader()
        {
            return View.Header;
        }

        protected override void AssignDataToPropertyGrids(CommandFinishedEventArgs evArgs_)
        {
            // A new Data2GuiModule is created for each finished command. It gets the view, model,
            // config data collection and the clone flag for multi-parameterization, and runs once.
            var data2Gui = new Data2GuiModule(View, Model, ConfigDataCollection, IsCloneDataForMultiparameterization, evArgs_);
            data2Gui.Execute();
        }

        #endregion
    }
}
