using System;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.DataItems {
  /// <summary>
  /// Device name to write; the writable counterpart of DataItemUserIdR.
  /// </summary>
  [Serializable]
  public class DataItemUserIdW : DataItemUserIdBase, IDataCreator {
    #region \ sub methods \
    private DataItemUserIdW() : this(null, 0, false, null) { }

    public DataItemUserIdW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.UserIdW, value_, isValid_, category_) {
    }

    #region interfce IDataCreator members

    /// <summary>
    /// Answers only requests that are not read-only; the read-only ones belong to DataItemUserIdR.
    /// </summary>
    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_) {
      if (dataParams_.ReadOnly) {
        return null;
      }

      DbString dbStr = dataParams_.ValueAsString;
      var val = ConvertFromString(dbStr);
      if (val != null) {
        return new DataItemUserIdW(ItemCollection, (int)val, dataParams_.Valid, dataParams_.Category);
      }

      return null;
    }
    #endregion interfce IDataCreator members

    #endregion \ sub methods \
  } // DataItemUserIdW
}
