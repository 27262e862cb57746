/*
 * Holds a double value together with a decimal-place count and an unsigned maximum, both set once
 * at construction and read-only afterwards. Two items of this kind are ordered by value first, and
 * the base comparison breaks ties. The value counts as undefined when the base flag says so, when
 * it is null, or when it equals -2e+31.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using log4net;

namespace Taldetec.Api.Data.DataItems
{
    [Serializable]
    [TypeConverter(typeof(HCAValueConverter))]
	public abstract class DataItemHCA : DataItemValue<double>
	{
		#region Construction & Initialization
        protected DataItemHCA(DataItemCollection itemCollection_,
                                    EDataItem id_,
                                    Double value_,
                                    bool isValid_,
                                    DataItemCategory category_,
                                    int decimalPlaces_,
                                    uint maxValue_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            MaxValue = maxValue_;
            DecimalPlaces = decimalPlaces_;
        }

		#endregion Construction & Initialization
		#region Public & private methods
        /// <summary>
        /// For any other type, and whenever the values tie, the base comparison decides; for
        /// example, 1.5 against 2.0 returns a negative number without reaching the base.
        /// </summary>
        public override int CompareTo(object obj_)
        {
            int result = 0;

            DataItemHCA diCD = obj_ as DataItemHCA;
            if (diCD != null)
            {
                result = ItemValue.CompareTo(diCD.ItemValue);
            }
            if (result == 0) 
                result = base.CompareTo(obj_);

            return result;
        }
		#endregion Public & private methods
		#region Properties

		public override EDataType DataType 
        {
            get { return EDataType.Double; }
       }

        public override bool Undefined
        {
            set {
                base.Undefined = value;
            }
            get {
                if (base.Undefined)
                    return true;

                if (Value == null)
                    return true;

                double dval = ItemValue;

                // The comparison is exact, so only a double exactly equal to -2e+31 is treated as
                // undefined.
                return dval.Equals(-2e+31);
            }
        }

        public int DecimalPlaces { private set; get; }

        public uint MaxValue { private set; get; }

        #endregion Properties
    }
}
