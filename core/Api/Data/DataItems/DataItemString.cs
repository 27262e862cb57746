/*
 * String variant of a value data item, ordered without regard to case, comparing initial values
 * before current values.
 */
using Taldetec.Api.Data.Converters;
using System;

namespace Taldetec.Api.Data.DataItems {
  [Serializable]
  [System.ComponentModel.TypeConverter(typeof(StringConverter))]
  public abstract class DataItemString : DataItemValue<string> {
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
    protected DataItemString(DataItemCollection itemCollection_, EDataItem id_, string value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, isValid_, category_) {
    }

    /// <summary>
    /// Compares initial values first, then current values, both ordinal and case-insensitive; "abc"
    /// and "ABC" tie and fall through. Ties, and objects that are not DataItemString, go to
    /// DataItemValue's comparison, which throws on null and orders different runtime types by type
    /// name.
    /// </summary>
    public override int CompareTo(object obj_) {
      int cmp = 0;

      var diString = obj_ as DataItemString;
      if (diString != null) {
        cmp = string.Compare(InitItemValue, diString.InitItemValue, StringComparison.OrdinalIgnoreCase);
        if (cmp == 0) {
          cmp = string.Compare(ItemValue, diString.ItemValue, StringComparison.OrdinalIgnoreCase);
        }
      }

      if (cmp == 0) {
        cmp = base.CompareTo(obj_);
      }
      return cmp;
    }
    #endregion \ sub methods \

    #region \ local constants and variables \

    public override EDataType DataType { get { return EDataType.String; } }
    #endregion \ local constants and variables \
  } // DataItemString
}
