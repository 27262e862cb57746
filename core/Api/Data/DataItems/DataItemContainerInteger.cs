using System;
using System.ComponentModel;
using Taldetec.Api.Core;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using log4net;

namespace Taldetec.Api.Data.DataItems {
    /// <summary>
    /// Integer-valued item that is also a collection of child items, and it claims ownership of
    /// every DataItemValueBase child added to it.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DataItemContainerIntegerConverter))]
    public abstract class
        DataItemContainerInteger : DataItemCollection,
        IComparable<DataItemContainerInteger>,
        IEquatable<DataItemContainerInteger> {
        private DataItemContainerInteger() : this(null, EDataItem.None, 0, false, null) {}

        protected DataItemContainerInteger(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_) : base(
            itemCollection_, id_, value_, isValid_, category_) {}

        #region Properties

        public virtual int InitItemValue {
            get { return ConvertToType<int>(InitValue); }
            set { InitValue = value; }
        }

        public virtual int ItemValue {
            get { return ConvertToType<int>(Value); }
            set { Value = value; }
        }

        public virtual int InitItemValue2 {
            get { return ConvertToType<int>(InitValue2); }
            set { InitValue2 = value; }
        }

        public virtual int ItemValue2 {
            get { return ConvertToType<int>(Value2); }
            set { Value2 = value; }
        }

        #endregion

        /// <summary>
        /// Orders by the primary integer value first, and only on a tie falls back to the
        /// collection comparison. A null other sorts before this item.
        /// </summary>
        public virtual int CompareTo(DataItemContainerInteger other_) {
            if (other_ == null) {
                return 1;
            }

            var result = ItemValue.CompareTo(other_.ItemValue);
            if (result != 0) {
                return result;
            }

            return base.CompareTo(other_);
        }

        public override int CompareTo(object obj_) {
            var result = 0;
            var di = obj_ as DataItemContainerInteger;
            if (di != null) {
                result = CompareTo(di);
            }
            else {
                result = base.CompareTo(obj_);
            }
            return result;
        }

        /// <summary>
        /// Compared as a data item (the read-back check after a write), a container takes the comparison
        /// of its type, as a DataItemValue does: the device setup's and the device configuration's compare
        /// their value's bits, not children that only show the value read.
        /// </summary>
        public override int CompareTo(DataItem other_) {
            return CompareTo((object)other_);
        }

        /// <summary>
        /// Equality means CompareTo returns zero, so two containers with the same value and equal
        /// children are equal.
        /// </summary>
        public virtual bool Equals(DataItemContainerInteger other_) {
            return CompareTo(other_) == 0;
        }

        public override EDataType DataType {
            get { return EDataType.Integer; }
        }

        /// <summary>
        /// Only this item's own value counts as changed here; children are not consulted.
        /// </summary>
        public override bool HasChangedValues {
            get { return HasChangedValue; }
        }

        public override bool HasChangedValues2 {
            get { return HasChangedValue2; }
        }

        /// <summary>
        /// Add a given DataItem
        /// </summary>
        /// <returns>The index of the added item if successful or -1 if failed.</returns>
        /// <param name="item_">Item.</param>
        public override int Add(DataItem item_) {
            if (item_ == null) {
                return -1;
            }

            // The parent is cleared for the duration of base.Add and restored afterwards, so
            // adding an item here never leaves it re-parented to this collection.
            var parent = item_.Parent;
            item_.Parent = null;

            var result = base.Add(item_);

            if (parent != null) {
                item_.Parent = parent;
            }

            // A child may belong to one container only. Re-adding it to the same container is
            // accepted, while one owned by another container throws.
            if (result >= 0) {
                var item = this[result] as DataItemValueBase;
                if (item != null) {
                    if (item.Owner != null) {
                        if (item.Owner != this) {
                            throw new System.Reflection.AmbiguousMatchException("Owner already set!!!");
                        }
                    }
                    item.Owner = this;
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the on/off bits held here from the bits of newValue_ (null clears them); an
        /// inverse bit shows On when its device bit is clear.
        /// </summary>
        public virtual void UpdateChildren(int? newValue_) {
            var newVal = newValue_ ?? 0;
            foreach (var item in Items) {
                var bit = item as DataItemBitOnOff;
                if (bit == null) {
                    continue;
                }

                var isSet = (newVal & (1 << bit.BitPosition)) != 0;
                if (bit is DataItemBitOnOffInverse) {
                    isSet = !isSet;
                }
                bit.Value = isSet ? DataItemBitOnOff.EValue.On : DataItemBitOnOff.EValue.Off;
            }
        }

        /// <summary>
        /// Writes the bits held here into the value: each writable bit sets or clears its position,
        /// the other positions keep their value.
        /// </summary>
        protected void CreateCommonValue() {
            var mask = 0;
            var bits = 0;
            foreach (var item in Items) {
                var bit = item as DataItemBitEnum;
                if (bit == null || bit.ReadOnly || bit.IsSetReadOnlyAttribute()) {
                    continue;
                }

                var bitMask = 1 << bit.BitPosition;
                mask |= bitMask;
                if (bit.IsSetForDevice) {
                    bits |= bitMask;
                }
            }

            var newValue = (ItemValue & ~mask) | (bits & mask);
            if (newValue != ItemValue) {
                ItemValue = newValue;
            }
        }

        /// <summary>
        /// Insert applies the same single-owner rule as Add, but it does not touch Parent.
        /// </summary>
        public override int Insert(int idx_, DataItem item_) {
            var result = base.Insert(idx_, item_);
            if (result >= 0) {
                var item = this[result] as DataItemValueBase;
                if (item != null) {
                    if (item.Owner != null) {
                        if (item.Owner != this) {
                            throw new System.Reflection.AmbiguousMatchException("Owner already set!!!");
                        }
                    }
                    item.Owner = this;
                }
            }
            return result;
        }
    }
}
