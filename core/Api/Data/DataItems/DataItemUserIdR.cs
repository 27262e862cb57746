/*
 * Read-only user ID item with id UserIdR that also acts as a factory, building a new read-only
 * user ID item from the string value in a set of creation parameters.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.DataItems {
  [Serializable]
  [ReadOnly(true)]
  public class DataItemUserIdR : DataItemUserIdBase, IDataCreator {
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
    /// No collection, value 0, invalid, and no category.
    /// </summary>
    private DataItemUserIdR() : this(null, 0, false, null) { }

    public DataItemUserIdR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.UserIdR, value_, isValid_, category_) {
      // The read-only state is set after base construction, on every instance.
      SetUIState(EUiState.ReadOnly, true);
    }

    #region interfce IDataCreator members

    /// <summary>
    /// Returns null unless the parameters are marked read-only, and also when the string value
    /// cannot be converted. The new item joins this item's ItemCollection and takes its validity
    /// and category from the parameters.
    /// </summary>
    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_) {
      if (!dataParams_.ReadOnly) {
        return null;
      }
      
      DbString dbStr = dataParams_.ValueAsString;
      var val = ConvertFromString(dbStr);
      if (val != null) {
        var item = new DataItemUserIdR(ItemCollection, (int)val, dataParams_.Valid, dataParams_.Category);
        return item;
      }

      return null;
    }
    #endregion interfce IDataCreator members

    #endregion \ sub methods \

    #region \ local constants and variables \
    #endregion \ local constants and variables \
  } // DataItemUserIdR
}
