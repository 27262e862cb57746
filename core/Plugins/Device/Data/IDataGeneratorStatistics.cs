/*
 * Statistics queries per channel and medium: last month-end date and consumption, monthly values
 * with their variable names, the maximum value, and a difference ratio that also returns a uint
 * through drbVal_.
 */
using Taldetec.Api.Mbus;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus.ValuesDateTime;

namespace Taldetec.Plugins.Device.Data
{
    public interface IDataGeneratorStatistics
    {
        MbusValueDateTimeBase GetDateOfLastMonthEnd(int channelNum_, EMedium eMedium_ = EMedium.All);
	    MbusValue GetLastMonthConsumption(int channelNum_, EMedium eMedium_ = EMedium.All);
	    uint GetMaxStatisticsValue();
	    string GetMonthStatisticVarName(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All);
	    MbusValue GetMonthStatisticValue(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All);	    
        double GetStatisticValuesDiffRatio(out uint drbVal_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All);        
    }
}
