/*
 * Wraps a single byte as a one-byte integer value with no data field type and no unit, identified
 * as a RAM value representation; naming and identity are the only behaviour it adds to
 * MbusValueInteger.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Exception;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesCommon;
using System.Linq.Expressions;



namespace Taldetec.Api.Mbus.ValuesRam
{
    public class MbusValueRepresentation: MbusValueInteger
    {
        #region Initiation
        public MbusValueRepresentation(byte dataValue)
            : base(1, dataValue, EDataFieldType.NoData)
        {
           
        }

        #endregion

        public override string Name { get { return "Value Representation"; } }
        public override string MeasureUnit { get { return string.Empty; } }
        public override string MeasureUnitLong { get { return string.Empty; } }

        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.RamValueRepresentation; } }
    }
}
