/*
 * Defines the writable walk-by day count item with id WkbDayCountIW, switched off as a system item
 * in the UI, and builds copies of it from stored strings.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data
{
  [Serializable]
  public class DataItemWalkbyDayCountIW : DataItemWalkbyDayCountBase, IDataCreator
  {
    #region Constructor & Destructor

    private DataItemWalkbyDayCountIW() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWalkbyDayCountIW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WkbDayCountIW, value_, valid_, category_)
    {
      SetUIState(EUiState.System, false);
    }
    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      // Only requests that are Hidden and not ReadOnly pass; a Hidden and ReadOnly request is
      // accepted by DataItemWalkbyDayCountIR instead, and any request that is not Hidden returns
      // null.
      if (!(dataParams_.Hidden && !dataParams_.ReadOnly))
      {
        return null;
      }

      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;

      // A null conversion result gives null; otherwise the new item joins this item's collection.
      var convertedValue = base.ConvertFromString(valueToConvert);

      if (convertedValue != null)
      {
        dataItem = new DataItemWalkbyDayCountIW(ItemCollection, ((int)convertedValue), dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion

  }

}
