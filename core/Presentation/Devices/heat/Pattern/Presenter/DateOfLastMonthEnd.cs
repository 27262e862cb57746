/*
 * Wraps DateOfLastMonthEndDataPoint for the statistics month end date item. It captions the value
 * with the statistics month node, the same node type StatisticMonthValue uses.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class DateOfLastMonthEnd : DateOfLastMonthEndDataPoint
    {
        /// <summary>
        /// One shared node; its Text is copied into each new instance.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new StatisticsMonthNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal DateOfLastMonthEnd( IBaseLabelEditor editor_ )
              : base( EDataItem.DateOfStatisticsMonthEnd, editor_ )
        {
            // The data item is fixed here, so this presenter always shows the statistics month end
            // date.
            this.TranslatedText = Translated.Text;
        }
    }
}
