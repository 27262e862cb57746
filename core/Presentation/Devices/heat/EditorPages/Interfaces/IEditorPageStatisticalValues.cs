using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.heat.EditorPages.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> of the editor page for heat statistical values.
    /// </summary>
    public interface IEditorPageStatisticalValues
        // Base Interface
        : IBaseEditorPage
    {
        /// <summary>
        /// Gets the label control for the date of last month end.
        /// </summary>
        ICommonLabelEditor DateOfLastMonthEnd { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 01.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth01 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 02.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth02 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 03.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth03 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 04.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth04 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 05.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth05 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 06.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth06 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 07.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth07 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 08.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth08 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 09.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth09 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 10.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth10 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 11.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth11 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 12.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth12 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 13.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth13 { get; }

        /// <summary>
        /// Gets the label control for the statistic value of month 14.
        /// </summary>
        ICommonLabelEditor StatisticValueMonth14 { get; }
    }
}
