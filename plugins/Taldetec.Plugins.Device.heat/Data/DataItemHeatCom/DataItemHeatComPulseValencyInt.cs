using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    public partial class DataItemHeatComPulseValency
    {
        /// <summary>
        /// An integer maps onto the member of that number (0 Liter1, 1 Liter10); any other
        /// number gives CDefaultPulseValency.
        /// </summary>
        public DataItemHeatComPulseValency(DataItemCollection itemCollection_, int i32Val_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, i32Val_.GetEnumValue(CDefaultPulseValency, true), isValid_, category_)
        {
        }
    }
}
