/*
 * Defines the read-only walk-by day count item with id WkbDayCountR, marked dynamic in the UI, and
 * builds copies of it only for read-only creation requests.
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
  [ReadOnly(true)]
  public class DataItemWalkbyDayCountR : DataItemWalkbyDayCountBase, IDataCreator
  {
    #region Constructor & Destructor

    private DataItemWalkbyDayCountR() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWalkbyDayCountR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WkbDayCountR, value_, valid_, category_)
    {
      SetUIState(EUiState.Dynamic, true);
    }
    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      // Hidden is not checked, so a request that is both Hidden and ReadOnly passes here as well
      // as in DataItemWalkbyDayCountIR.
      if (!dataParams_.ReadOnly)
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
        dataItem = new DataItemWalkbyDayCountR(ItemCollection, ((int)convertedValue), dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion

  }

}
