/*
 * A big-integer energy value in watt-hours with the EnergyWhBig id. It adds only its name, unit
 * texts and a PowerOffset of -3 to the 64-bit storage and encoding of its base class.
 */
namespace Taldetec.Api.Mbus.ValuesBigInteger {
    public class MbusValueEnergyWhBig : MbusValueBigInteger {
        public MbusValueEnergyWhBig(int sizeInBytes_, long dataValue_)
            : base(sizeInBytes_, dataValue_) {
        }

        public override string Name { get { return "EnergyBig"; } }
        public override string MeasureUnit { get { return "Wh"; } }
        public override string MeasureUnitLong { get { return "Watt-hour"; } }
        public override MbusConst.EOBJECT_ID Id {
            get {
                return MbusConst.EOBJECT_ID.EnergyWhBig;
            }
        }
        public override int PowerOffset { get { return -3; } }
    }
}
