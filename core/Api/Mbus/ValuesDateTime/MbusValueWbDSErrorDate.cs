/*
 * Concrete date value named "WbDSErrorDate" using the 16-bit date coding of MbusValueDateG; it can
 * only be built from a raw short or ushort, and only its name and id differ.
 */
using Mc = Taldetec.Api.Mbus.MbusConst;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    public class MbusValueWbDSErrorDate : MbusValueDateG
    {
        public MbusValueWbDSErrorDate(int sizeInBytes_, short dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public MbusValueWbDSErrorDate(int sizeInBytes_, ushort dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        #region MbusValueDateTimeBase Members

        public override string Name => "WbDSErrorDate";

        public override Mc.EOBJECT_ID Id => Mc.EOBJECT_ID.WbDSErrorDate;

        #endregion
    }
}
