/*
 * Defines the hidden, read-only walk-by day count item with id WkbDayCountIR, which the UI treats
 * as dynamic and not as a system item. Its factory answers only creation requests that are flagged
 * both Hidden and ReadOnly.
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
  [Browsable(false)]
  [ReadOnly(true)]
  public class DataItemWalkbyDayCountIR :  DataItemWalkbyDayCountBase, IDataCreator
  {
    #region Constructor & Destructor

    private DataItemWalkbyDayCountIR() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWalkbyDayCountIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WkbDayCountIR, value_, valid_, category_)
    {
      SetUIState(EUiState.System, false);
      SetUIState(EUiState.Dynamic, true);
    }
    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      // For example, Hidden true with ReadOnly false returns null here; that combination is the
      // one DataItemWalkbyDayCountIW accepts.
      if (!(dataParams_.Hidden && dataParams_.ReadOnly))
      {
        return null;
      }

      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;

      // A null conversion result gives null; otherwise the converted number is cast to int and the
      // new item joins this item's collection.
      var convertedValue = base.ConvertFromString(valueToConvert);

      if (convertedValue != null)
      {
        dataItem = new DataItemWalkbyDayCountIR(ItemCollection, ((int)convertedValue), dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion

  }

}
