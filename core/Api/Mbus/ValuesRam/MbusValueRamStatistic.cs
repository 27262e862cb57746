/*
 * Represents a RAM statistic reading as an overflow-aware integer with a free-text unit. Every
 * constructor runs through the (size, value, type) constructor. That constructor hands the base 0
 * in place of the -32768 sentinel, sets the field type and its default maximum, then lets Init
 * clear the unit and validity flag. Constructors that take maxValue_ override that maximum
 * afterwards. Callers set the unit through MeasureUnitRam, and MeasureUnit hides it while the
 * value is invalid.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.ValuesCommon;



namespace Taldetec.Api.Mbus.ValuesRam
{
    public class MbusValueRamStatistic : MbusValueIntOverflow
    {
        #region Fields
        /// <summary>
        /// Any input equal to this sentinel becomes 0 in the base value and leaves the reading
        /// invalid.
        /// </summary>
        private const int IllegalValue = -32768;

       
        #endregion



        #region Initiation
        /// <summary>
        /// Parameterless construction gives an invalid, zero-valued reading with a 4-byte Integer32
        /// layout.
        /// </summary>
        protected MbusValueRamStatistic() : this(4, IllegalValue, EDataFieldType.Integer32)
        {
        }

        /// <summary>
        /// The raw value is passed on unmapped, so Init sees the sentinel through this path and
        /// clears Valid.
        /// </summary>
        public MbusValueRamStatistic(int i32Val_, uint maxValue_) : this(4, i32Val_, EDataFieldType.Integer32)
        {
            // Because this runs after the chained constructor, the explicit maximum replaces the
            // one derived from the data field type.
            SetMaxValue(maxValue_);
        }
        /// <summary>
        /// This constructor receives the raw value unmapped, so here the sentinel reaches Init and
        /// clears Valid.
        /// </summary>
        public MbusValueRamStatistic(int sizeInBytes_, int i32Val_, EDataFieldType dfType_) : base(sizeInBytes_, (i32Val_ == IllegalValue) ? 0 : i32Val_, dfType_)
        {
            // The second argument is true only when no positive size was given, as with the
            // (value, type) constructor, which passes 0.
            SetDataFieldType(dfType_, (sizeInBytes_ <= 0));
            SetMaxValueFromDataFieldType(false);

            Init(i32Val_);
        }

        public MbusValueRamStatistic(int sizeInBytes_, int i32Val_, uint maxValue_) : this(sizeInBytes_, i32Val_, EDataFieldType.Integer32)
        {
            SetMaxValue(maxValue_);
        }

        public MbusValueRamStatistic(int i32Val_, EDataFieldType dfType_) : this(0, i32Val_, dfType_)
        {
        }

        private void Init(int i32Val_)
        {
            // The unit is always reset to empty here, so callers assign MeasureUnitRam after
            // construction.
            MeasureUnitRam = string.Empty;

            if (i32Val_ == IllegalValue)
                SetValid(false);
        }
        #endregion



        public override string Name { get { return "RamStatistic"; } }
        public override string MeasureUnit
        {
            get
            {
                string retVal = string.Empty;

                if (Valid)
                {
                    retVal = MeasureUnitRam;
                }
                return retVal ?? string.Empty;
            }
        }
        /// <summary>
        /// Unlike MeasureUnit, this returns the unit even while the value is invalid, and it
        /// returns null if a caller assigned null.
        /// </summary>
        public override string MeasureUnitLong { get { return MeasureUnitRam; } }

        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.RamStatisticValue; } }

        public string MeasureUnitRam { get; set; }
    }
}
