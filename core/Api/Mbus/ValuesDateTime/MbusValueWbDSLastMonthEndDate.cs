/*
 * Concrete date value named "WbDSLastMonthEndDate" using the 16-bit date coding of MbusValueDateG;
 * it can only be built from a raw short or ushort, and only its name and id differ.
 */
using Mc = Taldetec.Api.Mbus.MbusConst;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    public class MbusValueWbDSLastMonthEndDate : MbusValueDateG
    {
        public MbusValueWbDSLastMonthEndDate(int sizeInBytes_, short dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public MbusValueWbDSLastMonthEndDate(int sizeInBytes_, ushort dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        #region MbusValueDateTimeBase Members

        public override string Name => "WbDSLastMonthEndDate";

        public override Mc.EOBJECT_ID Id => Mc.EOBJECT_ID.WbDSLastMonthEndDate;

        #endregion
    }
}
