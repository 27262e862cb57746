using Taldetec.Api.Mbus.ValuesCommon;
using System.Linq;

namespace Taldetec.Plugins.Device.Data.DataGeneratorHelpers
{
    /// <summary>
    /// Fills month statistics for absolute values, whose month integers are never rescaled by the
    /// ratio.
    /// </summary>
    public class StatisticalValuesFillerAbs : StatisticalValuesFillerBase
    {
        public StatisticalValuesFillerAbs(IDataGeneratorStatistics dataGenerator_, int numberStatisticsValues_ = 16) :
            base(dataGenerator_, numberStatisticsValues_)
        {
        }

        protected override bool AdaptMonthStatisticValueForRatio(ref MbusValueInteger mbusValue_, int month_, int channelNum_ = 0, Api.Data.EMedium eMedium_ = Api.Data.EMedium.All)
        {
            // It was wrong ( by mistake ) to use the ratio for the absolute values 
            // as the absolute can just be as high as the corresponding year before. 
            // The ratio is only used for history-values.
            return false;
        }
    }
}
