/*
 * Holds the date of the last month end plus fourteen monthly statistic data points. When the
 * month-end date becomes Valid or Invalid, the data manager calls ValidationFailed on the monthly
 * points; months 1 to 12 must be set because they are called unchecked.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    public class CommonSectionStatistics
    {
        public IEditorDataPoint DateOfLastMonthEnd { get; set; }
        public IStatisticDataPoint StatisticValueMonth01 { get; set; }
        public IStatisticDataPoint StatisticValueMonth02 { get; set; }
        public IStatisticDataPoint StatisticValueMonth03 { get; set; }
        public IStatisticDataPoint StatisticValueMonth04 { get; set; }
        public IStatisticDataPoint StatisticValueMonth05 { get; set; }
        public IStatisticDataPoint StatisticValueMonth06 { get; set; }
        public IStatisticDataPoint StatisticValueMonth07 { get; set; }
        public IStatisticDataPoint StatisticValueMonth08 { get; set; }
        public IStatisticDataPoint StatisticValueMonth09 { get; set; }
        public IStatisticDataPoint StatisticValueMonth10 { get; set; }
        public IStatisticDataPoint StatisticValueMonth11 { get; set; }
        public IStatisticDataPoint StatisticValueMonth12 { get; set; }
        /// <summary>
        /// Optional: the data manager checks this point and month 14 for null before calling them.
        /// </summary>
        public IStatisticDataPoint StatisticValueMonth13 { get; set; }
        public IStatisticDataPoint StatisticValueMonth14 { get; set; }
    }
}
