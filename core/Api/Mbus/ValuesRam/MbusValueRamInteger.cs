using System;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesRam
{
    /// <summary>
    /// Value class for edditable RAM counter value (e.g. current impuls value) 
    /// available in MetAssist
    /// </summary>
    public class MbusValueRamInteger : MbusValueInteger
    {
        /// <summary>
        /// Create new instance with defined data type and data value
        /// </summary>
        public MbusValueRamInteger(int sizeInBytes_, int dataValue_): base(sizeInBytes_, dataValue_, 0) {}
        /// <summary>
        /// Create new instance with autodetection of Int16/Int32/Int64
        /// </summary>
        public MbusValueRamInteger(int dataValue_): base(dataValue_) { }
        /// <summary>
        /// Create new instance with defined data type and data value
        /// </summary>
        public MbusValueRamInteger(int sizeInBytes_, uint dataValue_): base(sizeInBytes_, dataValue_, 0) { }
        /// <summary>
        /// Create new instance with autodetection of UInt16/UInt32/UInt64
        /// </summary>
        public MbusValueRamInteger(uint dataValue_): base(dataValue_) { }

        #region implementation of MbusValue
        /// <summary>
        /// Translatable name of value
        /// </summary>
        public override string Name { get { return "RamInteger"; } }
        /// <summary>
        /// Measure unit for value
        /// </summary>
        public override string MeasureUnit { get { return string.Empty; } }
        /// <summary>
        /// Measure unit in long format
        /// </summary>
        public override string MeasureUnitLong { get { return string.Empty; } }
        /// <summary>
        /// Object identification
        /// </summary>
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.RamInt16Value; } }
        #endregion
    }
}
