/*
 * Declares the hooks each device family's data manager overrides, plus helpers for the pages the
 * families share. The overrides bind data items to editors and call the helpers with their own
 * page views. Every helper creates data points, stores them in the matching section object and
 * adds them to Controls, so both places hold each one. ShowErrorStatus reads the error code data
 * point, which CreateDataPointsGeneral has to create first.
 */
using System;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Enums;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    /// <summary>
    /// What each device family supplies to the common data manager: the data points of its pages,
    /// the filling of its property grids, its header and the showing of the device error status;
    /// and the pages the caloric and module families bind alike.
    /// </summary>
    public abstract partial class CommonDeviceDataManager
    {
        /// <summary>
        /// The caloric data manager builds one page's data point group in each CreateDataPoints
        /// method. AssignDataToPropertyGrids receives the finished command's arguments, and the
        /// caloric override treats null as a case of its own. OnShowErrorStatus has the shape of an
        /// event handler.
        /// </summary>
        protected abstract void CreateDataPointsGeneral();
        protected abstract void CreateDataPointsInformation();
        protected abstract void CreateDataPointsConsumption();
        protected abstract void CreateDataPointsStatistics();
        protected abstract void CreateDataPointsRadioSettings();
        protected abstract void AssignDataToPropertyGrids(CommandFinishedEventArgs evArgs_);
        protected abstract IDeviceHeader GetViewHeader();
        protected abstract void OnShowErrorStatus(object sender_, EventArgs evArgs_);

        /// <summary>
        /// The current reading, the last cut-off date and value and the next cut-off date.
        /// </summary>
        protected void CreateDataPointsConsumption(IEditorPageMeterReadings readingsView_)
        {
            // Only the last cut-off date gets the cut-off date type; the other three rows use
            // CommonDataPoint.
            SectionConsumption.CurrentConsumptionValue = new CommonDataPoint(EDataItem.ACTUAL_VALUE, readingsView_.CurrentMeterReadingValue);
            SectionConsumption.LastCutOffDate = new CutOffDateDataPoint(EDataItem.LAST_CUTOFF_DATE, readingsView_.LastCutOffDate);
            SectionConsumption.LastCutOffValue = new CommonDataPoint(EDataItem.LAST_CUTOFF_VALUE, readingsView_.LastCutOffValue);
            SectionConsumption.CutOffDate = new CommonDataPoint(EDataItem.CURRENT_CUTOFF_DATE, readingsView_.CutOffDate);

            // Added in the same order as assigned. A family override then adds its own rows after
            // these, as the caloric one does.
            Controls.Add(SectionConsumption.CurrentConsumptionValue);
            Controls.Add(SectionConsumption.LastCutOffDate);
            Controls.Add(SectionConsumption.LastCutOffValue);
            Controls.Add(SectionConsumption.CutOffDate);
        }

        /// <summary>
        /// The last month-end date and the twelve monthly values, LAST_MONTH_VALUE_nn to StatisticValueMonthnn.
        /// </summary>
        protected void CreateDataPointsStatistics(IEditorPageStatisticalValues statisticsView_)
        {
            // The month-end date has its own data point type, and the monthly values use
            // StatisticDataPoint. Each data point is added to Controls right after it is created,
            // so the order is the date, then months 01 to 12.
            SectionStatistics.DateOfLastMonthEnd = new DateOfLastMonthEndDataPoint(EDataItem.LAST_MONTH_END, statisticsView_.DateOfLastMonthEnd);
            Controls.Add(SectionStatistics.DateOfLastMonthEnd);
            // Month nn always pairs LAST_MONTH_VALUE_nn with StatisticValueMonthnn.
            SectionStatistics.StatisticValueMonth01 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_01, statisticsView_.StatisticValueMonth01);
            Controls.Add(SectionStatistics.StatisticValueMonth01);
            SectionStatistics.StatisticValueMonth02 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_02, statisticsView_.StatisticValueMonth02);
            Controls.Add(SectionStatistics.StatisticValueMonth02);
            SectionStatistics.StatisticValueMonth03 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_03, statisticsView_.StatisticValueMonth03);
            Controls.Add(SectionStatistics.StatisticValueMonth03);
            SectionStatistics.StatisticValueMonth04 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_04, statisticsView_.StatisticValueMonth04);
            Controls.Add(SectionStatistics.StatisticValueMonth04);
            SectionStatistics.StatisticValueMonth05 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_05, statisticsView_.StatisticValueMonth05);
            Controls.Add(SectionStatistics.StatisticValueMonth05);
            SectionStatistics.StatisticValueMonth06 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_06, statisticsView_.StatisticValueMonth06);
            Controls.Add(SectionStatistics.StatisticValueMonth06);
            SectionStatistics.StatisticValueMonth07 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_07, statisticsView_.StatisticValueMonth07);
            Controls.Add(SectionStatistics.StatisticValueMonth07);
            SectionStatistics.StatisticValueMonth08 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_08, statisticsView_.StatisticValueMonth08);
            Controls.Add(SectionStatistics.StatisticValueMonth08);
            SectionStatistics.StatisticValueMonth09 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_09, statisticsView_.StatisticValueMonth09);
            Controls.Add(SectionStatistics.StatisticValueMonth09);
            SectionStatistics.StatisticValueMonth10 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_10, statisticsView_.StatisticValueMonth10);
            Controls.Add(SectionStatistics.StatisticValueMonth10);
            SectionStatistics.StatisticValueMonth11 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_11, statisticsView_.StatisticValueMonth11);
            Controls.Add(SectionStatistics.StatisticValueMonth11);
            SectionStatistics.StatisticValueMonth12 = new StatisticDataPoint(EDataItem.LAST_MONTH_VALUE_12, statisticsView_.StatisticValueMonth12);
            Controls.Add(SectionStatistics.StatisticValueMonth12);
        }

        /// <summary>
        /// RF mode and RF system (bound to the whole page) and the walk-by reading options.
        /// </summary>
        protected void CreateDataPointsRadioSettings(IEditorPageRadioSettings radioView_)
        {
            SectionRadio.RFMode = new RfModeDataPoint(radioView_);
            SectionRadio.RFSystem = new RfSystemDataPoint(radioView_);
            // Each walk-by data point gets only its own editor of the page.
            SectionRadio.WalkByTypeOfRead = new WalkByTypeOfReadDataPoint(radioView_.WalkByTypeOfRead);
            SectionRadio.WalkByDelayDays = new WalkByDelayDaysDataPoint(radioView_.WalkByDelayDays);
            SectionRadio.WalkByHours = new WalkByHoursDataPoint(radioView_.WalkByHours);
            SectionRadio.WalkByNoTransmission = new WalkByNoTransmissionDataPoint(radioView_.WalkByNoTransmission);

            Controls.Add(SectionRadio.RFMode);
            Controls.Add(SectionRadio.RFSystem);
            Controls.Add(SectionRadio.WalkByTypeOfRead);
            Controls.Add(SectionRadio.WalkByDelayDays);
            Controls.Add(SectionRadio.WalkByHours);
            Controls.Add(SectionRadio.WalkByNoTransmission);
        }

        /// <summary>
        /// Switches the display to the status and shows the device error there.
        /// </summary>
        protected void ShowErrorStatus(IStatusDisplay display_)
        {
            // Depends on SectionGeneral.ErrorCode, which CreateDataPointsGeneral creates. If that
            // method has not run, the ErrorStatus read throws NullReferenceException.
            display_.Setting = DisplaySetting.Status;
            display_.Status.SetStatus(SectionGeneral.ErrorCode.ErrorStatus, StatusLevel.Error);
        }
    }
}
