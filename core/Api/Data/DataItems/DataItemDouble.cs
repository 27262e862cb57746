/*
 * Double-valued data item that turns every incoming value into a double and orders items by
 * number. The Value and InitValue setters go through ConvertToType and throw on input that is not
 * numeric. Comparing with another DataItemDouble comes down to CompareTo(double), and other
 * objects go to the base comparison. Null is handled differently per property: a null InitValue is
 * ignored, while a null Value resets to the init value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Core;
using Taldetec.Api.Tools;
using Taldetec.Api.Data.Converters;

namespace Taldetec.Api.Data.DataItems {
    [Serializable]
    [TypeConverter(typeof(DoubleValueConverter))]
    public abstract class DataItemDouble : DataItemValue<double>, IComparable<DataItemDouble>, IEquatable<DataItemDouble> {
        /// <summary>
        /// The parameterless constructor gives an item with no collection, id None, value 0, not
        /// valid and no category.
        /// </summary>
        protected DataItemDouble() : this(null, EDataItem.None, 0, false, null) {
        }

        protected DataItemDouble(DataItemCollection itemCollection_, EDataItem id_, double value_, bool isValid_, DataItemCategory category_) : base(
            itemCollection_, id_, value_, isValid_, category_) {
        }

        /// <summary>
        /// Unlike CompareTo(DataItemDouble), a null argument throws here instead of returning 1. A
        /// DataItemDouble goes to the typed overload, and anything else goes to the base.
        /// </summary>
        public override int CompareTo(object obj_) {
            var result = -1;

            if (obj_ == null) {
                throw new ArgumentNullException("obj_");
            }

            var di = obj_ as DataItemDouble;
            if (di != null) {
                result = CompareTo(di);
            }
            else {
                result = base.CompareTo(obj_);
            }

            return result;
        }

        /// <summary>
        /// When the other item is a DataItemDouble, the value comparison replaces the base result
        /// entirely.
        /// </summary>
        public override int CompareTo(DataItem other_) {
            // The base result is kept only for items of other types. For example, comparing 2.5
            // with a double item holding 4.0 gives -1, whatever the base returned.
            var result = base.CompareTo(other_);

            var diCD = other_ as DataItemDouble;
            if (diCD != null) {
                result = ItemValue.CompareTo(diCD.ItemValue);
            }

            return result;
        }

        /// <summary>
        /// A non-null other is compared by handing its ItemValue to the double overload below.
        /// </summary>
        public virtual int CompareTo(DataItemDouble other_) {
            if (other_ == null) {
                return 1;
            }

            return CompareTo(other_.ItemValue);
        }

        public virtual bool Equals(DataItemDouble other_) {
            // A null other is never equal because it compares as 1. double.CompareTo treats NaN as
            // equal to NaN, so two NaN items are equal here.
            return CompareTo(other_) == 0;
        }

        public override int CompareTo(double otherValue_) {
            // double.CompareTo orders NaN below every other number, so a NaN item sorts first.
            return ItemValue.CompareTo(otherValue_);
        }

        public override string ToString() {
            var result = string.Empty;
            // A null value prints as an empty string rather than zero.
            if (Value != null) {
                result = ItemValue.ToString(CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// This works like ToString() but with the caller's format provider. For example, 1.5
        /// prints as "1.5" with the invariant culture and as "1,5" with a German one.
        /// </summary>
        public override string ToString(IFormatProvider fmtProvider_) {
            var result = string.Empty;
            if (Value != null) {
                result = ItemValue.ToString(fmtProvider_);
            }
            return result;
        }

        public override EDataType DataType {
            get { return EDataType.Double; }
        }

        public override object InitValue {
            get { return base.InitValue; }
            set {
                // Null is ignored, so the existing init value is kept.
                if (value == null)
                    return;

                double dVal;
                // ConvertToType decides what counts as numerical, and the stored init value is the
                // converted double, not the original object.
                if (ConvertToType(value, out dVal)) {
                    base.InitValue = dVal;
                }
                else {
                    throw new ArgumentException("value must be numerical!");
                }
            }
        }

        public override object Value {
            get { return base.Value; }
            set {
                // Null resets the value to the init value, or to null when there is none.
                if (value == null) {
                    if (InitValue != null) {
                        // The unboxing cast expects InitValue to hold a boxed double, which the
                        // InitValue setter above ensures for values set through it.
                        base.Value = (double) InitValue;
                    }
                    else {
                        base.Value = null;
                    }
                    return;
                }

                double dVal;
                if (ConvertToType(value, out dVal)) {
                    base.Value = dVal;
                }
                else {
                    throw new ArgumentException("value must be numerical!");
                }
            }
        }
    }
}
