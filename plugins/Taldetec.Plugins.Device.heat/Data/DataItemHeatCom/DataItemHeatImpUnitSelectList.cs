namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    public partial class DataItemHeatImpUnit
    {
        /// <summary>
        /// The units a pulse input of the heat meter counts in, as stored in the item
        /// (DataItemUnitBase.EUnit values).
        /// </summary>
        public enum SelectList
        {
            /// <summary>
            /// Cubic metres of 1000 litres: the meter keeps the reading in litres.
            /// </summary>
            HCW_M3_1000LITERS = (int)EUnit.CubicMeter,
        }
    }
}
