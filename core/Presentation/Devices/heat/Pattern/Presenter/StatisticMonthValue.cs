/*
 * Captions a StatisticMonthDataPoint with the statistics month node. Unlike the other presenters,
 * the data item is chosen by the caller, so this class binds whatever item is passed in.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class StatisticMonthValue : StatisticMonthDataPoint
    {
        /// <summary>
        /// One node serves every instance, whatever data item each one binds.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new StatisticsMonthNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal StatisticMonthValue( EDataItem udfId, IBaseLabelEditor editor_ )
              : base( udfId, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
