/*
 * Concrete date-and-time value named "DateTime" with its own object id; decoding lives in
 * MbusValueDateF, each constructor forwards its raw integer or byte array unchanged, and the
 * parameterless one decodes a zero value four bytes long.
 */
using Taldetec.Api.Extensions;
using Mc = Taldetec.Api.Mbus.MbusConst;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    public class MbusValueDateTime : MbusValueDateF
    {
        /// <summary>
        /// ParameterLess Constructor
        /// </summary>
        public MbusValueDateTime()
        {
        }

        public MbusValueDateTime(int sizeInBytes_, int dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public MbusValueDateTime(int sizeInBytes_, uint dataValue_)
            : base(sizeInBytes_, dataValue_)
        {
        }

        public MbusValueDateTime(int sizeInBytes_, byte[] dataBytes_)
            : base(sizeInBytes_, dataBytes_)
        {
        }

        #region MbusValueDateTimeBase Members

        public override string Name => "DateTime";

        public override Mc.EOBJECT_ID Id => Mc.EOBJECT_ID.DateTime;

        #endregion
    }
}
