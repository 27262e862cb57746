/*
 * Defines the third writable walk-by day count item, with id WkbDayCount3, and builds new copies
 * of it from stored strings through IDataCreator.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data
{
  [Serializable]
  public class DataItemWalkbyDayCount3IW : DataItemWalkbyDayCountBase, IDataCreator
  {
    #region Constructor & Destructor

    private DataItemWalkbyDayCount3IW() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWalkbyDayCount3IW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WkbDayCount3, value_, valid_, category_)
    {
      // Applied after the base constructor has set Edit on, leaving this item out of the System
      // state.
      SetUIState(EUiState.System, false);
    }
    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;

      // No Hidden or ReadOnly filter applies here; when conversion yields null the method returns
      // null, otherwise the new item is placed in this item's collection.
      var convertedValue = base.ConvertFromString(valueToConvert);

      if (convertedValue != null)
      {
        dataItem = new DataItemWalkbyDayCount3IW(ItemCollection, ((int)convertedValue), dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion

  }
}
