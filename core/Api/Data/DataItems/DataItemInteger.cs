/*
 * Integer variant of a value data item. Setters for the current value, the initial value and their
 * second counterparts accept any object, convert it with ConvertToType and store an int.
 * Comparison and equality between two integer items use only their current values. The
 * temperature, user ID and password items build on this class.
 */
using System;
using Taldetec.Api.Data.Converters;

namespace Taldetec.Api.Data.DataItems {
  [Serializable]
  [System.ComponentModel.TypeConverter(typeof(IntegerConverter))]
  public abstract class DataItemInteger : DataItemValue<int>, IComparable<DataItemInteger>, IEquatable<DataItemInteger> {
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
    /// Starts with value -1, marked invalid, with no collection and no category.
    /// </summary>
    protected DataItemInteger() : this(null, EDataItem.None, -1, false, null) { }
    protected DataItemInteger(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, isValid_, category_) {
    }
    protected DataItemInteger(DataItemCollection itemCollection_, int id_, string name_, int value_, bool isValid_,
      int value2_, bool isValid2_, DataItemCategory category_)
      : base(itemCollection_, id_, name_, value_, isValid_, value2_, isValid2_, category_) {
    }

    /// <summary>
    /// A null argument throws, another DataItemInteger is compared by value alone, and anything
    /// else goes to DataItemValue's general comparison.
    /// </summary>
    public override int CompareTo(object obj_) {
      var cmp = -1;
      if (obj_ == null) {
        throw new ArgumentNullException("obj_");
      }

      var diInt = obj_ as DataItemInteger;
      if (diInt != null) {
        cmp = CompareTo(diInt);
      } else {
        cmp = base.CompareTo(obj_);
      }

      return cmp;
    }
    /// <summary>
    /// A null other ranks this item higher (returns 1). Values 3 and 7 give a negative result; no
    /// field other than ItemValue takes part.
    /// </summary>
    public virtual int CompareTo(DataItemInteger other_) {
      if (other_ == null) {
        return 1;
      }

      return CompareTo(other_.ItemValue);
    }
    /// <summary>
    /// Two integer items with equal values are equal even if their IDs differ, since only the value
    /// comparison is used.
    /// </summary>
    public virtual bool Equals(DataItemInteger other_) {
      return CompareTo(other_) == 0;
    }
    #endregion \ sub methods \

    #region \ local constants and variables \

    public override EDataType DataType { get { return EDataType.Integer; } }
    public override object InitValue {
      get { return base.InitValue; }
      // Null leaves the stored initial value unchanged; a value that cannot be converted throws
      // ArgumentException.
      set {
        if (value == null) {
          return;
        }

        int newIVal;
        if (ConvertToType(value, out newIVal)) {
          base.InitValue = newIVal;
        } else {
          throw new ArgumentException("value must be an integer!");
        }
      }
    }
    public override object Value {
      get { return base.Value; }
      set {
        // Null restores the initial value when one exists: with InitValue 5, setting Value to null
        // gives 5. With no initial value, the stored value becomes null.
        if (value == null) {
          if (InitValue != null) {
            base.Value = (int) InitValue;
          } else {
            base.Value = null;
          }
          return;
        }

        int newVal;
        if (ConvertToType(value, out newVal)) {
          base.Value = newVal;
        } else {
          throw new ArgumentException("value must be an integer!");
        }
      }
    }
    public override object InitValue2 {
      get { return base.InitValue2; }
      set {
        if (value == null) {
          return;
        }

        int newIVal;
        if (ConvertToType(value, out newIVal)) {
          base.InitValue2 = newIVal;
        } else {
          throw new ArgumentException("value must be an integer!");
        }
      }
    }
    public override object Value2 {
      get { return base.Value2; }
      set {
        // Same reset rule as Value, using InitValue2.
        if (value == null) {
          if (InitValue2 != null) {
            base.Value2 = (int) InitValue2;
          } else {
            base.Value2 = null;
          }
          return;
        }

        int newVal;
        if (ConvertToType(value, out newVal)) {
          base.Value2 = newVal;
        } else {
          throw new ArgumentException("value must be an integer!");
        }
      }
    }

    /// <summary>
    /// True for every value except exactly 1, so 0, 2 and -1 all count as plural.
    /// </summary>
    protected override bool IsValuePlural {
      get { return ItemValue != 1; }
    }
    #endregion \ local constants and variables \
  } // DataItemInteger
}
