/*
 * Generic base for typed data items. Values are stored as objects in DataItemValueBase, and typed
 * views convert them on every read. Ordering and equality use the current value: null comes first,
 * several comparer fallbacks follow, and DataItemValueBase's comparison breaks ties. Equality
 * throughout means CompareTo returns 0.
 */
using System;

namespace Taldetec.Api.Data.DataItems {
  [Serializable]
  public abstract class DataItemValue<TValue> : DataItemValueBase, IDataItemValue<TValue>,
    IComparable<DataItemValue<TValue>>, IEquatable<DataItemValue<TValue>>, IComparable<TValue>, IEquatable<TValue> {
    #region \ includes \
    #endregion \ includes \

    #region \ class classResults \
    #endregion \ class classResults \

    #region \ enum enumResults\
    #endregion \ enum enumResults\

    #region \ class classArguments \
    #endregion \ class classArguments \

    #region \ class classVariables \
    #endregion \ class classVariables \

    #region \ sub inits \
    #endregion \ sub inits \

    #region \ sub methods \
    /// <summary>
    /// Default item: default(TValue), invalid, id None, with no collection and no category.
    /// </summary>
    protected DataItemValue() : this(null, EDataItem.None, default(TValue), false, null) { }
    protected DataItemValue(DataItemCollection itemCollection_, EDataItem id_, TValue value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, isValid_, category_) {
    }
    protected DataItemValue(DataItemCollection itemCollection_, int id_, string name_, TValue value_, bool isValid_, TValue value2_, bool isValid2_, DataItemCategory category_)
      : base(itemCollection_, id_, name_, value_, isValid_, value2_, isValid2_, category_) {
    }
    /// <summary>
    /// Each typed property converts the stored object on read and writes through the object
    /// property. Derived overrides of Value or InitValue, such as integer conversion, therefore
    /// also apply to typed writes.
    /// </summary>
    public virtual TValue InitItemValue { get { return ConvertToType<TValue>(InitValue); } protected set { InitValue = value; } }
    public virtual TValue ItemValue { get { return ConvertToType<TValue>(Value); } set { Value = value; } }
    public virtual TValue InitItemValue2 { get { return ConvertToType<TValue>(InitValue2); } internal set { InitValue2 = value; } }
    public virtual TValue ItemValue2 { get { return ConvertToType<TValue>(Value2); } set { Value2 = value; } }

    #region comparable members
    /// <summary>
    /// A null other ranks this item higher (returns 1). Uses the non-generic IComparable of this
    /// value; if this value is null and the other's is comparable, the other's result against null
    /// is negated. A tie, or a non-null value that is not comparable, falls back to
    /// DataItemValueBase's comparison.
    /// </summary>
    public virtual int CompareTo(DataItemValue<TValue> other_) {
      if (other_ == null) {
        return 1;
      }

      var cmp = 0;
      var compObj = ItemValue as IComparable;
      var compObjOt = other_.ItemValue as IComparable;
      if (compObj != null) {
        cmp = compObj.CompareTo(compObjOt);
      } else if (ItemValue == null && compObjOt != null) {
        cmp = -compObjOt.CompareTo(null);
      }

      if (cmp == 0) {
        cmp = base.CompareTo((DataItemValueBase)other_);
      }

      return cmp;
    }
    public virtual bool Equals(DataItemValue<TValue> other_) {
      return CompareTo(other_) == 0;
    }
    /// <summary>
    /// Nulls come first, and two nulls are equal. It then tries this value's
    /// IComparable&lt;TValue&gt;, the other's negated, and both non-generic IComparable. Failing
    /// those, it compares ToString output ignoring case, so "a" against "B" gives a negative
    /// result.
    /// </summary>
    public virtual int CompareTo(TValue otherValue_) {
      if (ItemValue == null && otherValue_ == null) {
        return 0;
      } else if (ItemValue == null) {
        return -1;
      } else if (otherValue_ == null) {
        return 1;
      }

      var cmpTVal = ItemValue as IComparable<TValue>;
      var cmpOtTVal = otherValue_ as IComparable<TValue>;
      var cmpObj = ItemValue as IComparable;
      var cmpOObj = otherValue_ as IComparable;

      if (cmpTVal != null) {
        return cmpTVal.CompareTo(otherValue_);
      } else if (cmpOtTVal != null) {
        return -cmpOtTVal.CompareTo(ItemValue);
      } else if (cmpObj != null && cmpOObj != null) {
        return cmpObj.CompareTo(cmpOObj);
      }

      var str = ItemValue.ToString();
      var strOt = otherValue_.ToString();

      return string.Compare(str, strOt, StringComparison.OrdinalIgnoreCase);
    }
    public virtual bool Equals(TValue otherValue_) {
      return CompareTo(otherValue_) == 0;
    }
    /// <summary>
    /// Items of a different runtime type are ordered by their type name, so this order stays
    /// symmetric across types.
    /// </summary>
    public override int CompareTo(object obj_) {
      if (obj_ == null) {
        throw new ArgumentNullException("obj_");
      }

      if (GetType() != obj_.GetType()) {
        return string.CompareOrdinal(GetType().AssemblyQualifiedName, obj_.GetType().AssemblyQualifiedName);
      }

      var diValTValue = obj_ as DataItemValue<TValue>;
      if (diValTValue != null) {
        return CompareTo(diValTValue);
      }

      DataItemValue<TValue> diVal;
      if (ConvertToType(obj_, out diVal)) {
        return CompareTo(diVal);
      }

      // An exception while comparing the converted value counts as a tie, which then goes to
      // DataItemValueBase.
      TValue value;
      var result = 0;
      if (ConvertToType(obj_, out value)) {
        try {
          result = CompareTo(value);
        } catch {
          result = 0;
        }
      }

      if (result == 0) {
        result = base.CompareTo(obj_);
      }

      return result;
    }
    /// <summary>
    /// Routes through CompareTo(object), so a null DataItem throws ArgumentNullException and items
    /// of different runtime types are ordered by type name.
    /// </summary>
    public override int CompareTo(DataItem other_) {
      return CompareTo((object)other_);
    }
    #endregion comparable members

    #endregion \ sub methods \

    #region \ local constants and variables \
    #endregion \ local constants and variables \
  } // DataItemValue
}
