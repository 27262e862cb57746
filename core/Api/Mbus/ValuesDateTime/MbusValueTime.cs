/*
 * Concrete value named "Time" with its own object id, derived from MbusValueDateJ, which decides
 * how the raw integer is decoded; both constructors pass size and value through unchanged.
 */
using Taldetec.Api.Mbus.ValuesDateTime;
using Mc = Taldetec.Api.Mbus.MbusConst;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    public class MbusValueTime : MbusValueDateJ
    {
        public MbusValueTime(int sizeInBytes_, int dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public MbusValueTime(int sizeInBytes_, uint dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        #region MbusValueDateTimeBase Members

        public override string Name => "Time";

        public override Mc.EOBJECT_ID Id => Mc.EOBJECT_ID.Time;

        #endregion
    }
}
