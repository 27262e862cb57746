/*
 * Concrete two-byte date value named "Date" with its own object id; all packing and unpacking of
 * the date lives in MbusValueDateG, and each constructor passes its raw value or TaldetecDateTime
 * straight through.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Extensions;
using M = Taldetec.Api.Mbus;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    public class MbusValueDate : MbusValueDateG
    {
        public MbusValueDate(int sizeInBytes_, short dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public MbusValueDate(int sizeInBytes_, ushort dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public MbusValueDate(TaldetecDateTime dateTimeValue_)
            : base(dateTimeValue_)
        {
        }

        #region Members MbusValue

        public override string Name => "Date";

        public override MbusConst.EOBJECT_ID Id => MbusConst.EOBJECT_ID.Date;

        #endregion
    }
}
