/*
 * Defines an integer data item with id WbAvgPeriod, switched off as a system item in the UI, and
 * builds copies of it from stored strings through IDataCreator. Only TranslatedName is overridden
 * here; Description comes from the base class.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data
{
  [Serializable]
  public class DataItemWbAverageTransmitPeriodIW : DataItemInteger, IDataCreator
  {
    #region Constructor & Destructor

    private DataItemWbAverageTransmitPeriodIW() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWbAverageTransmitPeriodIW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WbAvgPeriod, value_, isValid_, category_)
    {
      SetUIState(EUiState.System, false);
    }

    #endregion

    #region Properties
    public override string TranslatedName
    {
      get { return "WbAverageTransmitPeriodIW"; }
    }
    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;

      // Any request is accepted whatever its Hidden or ReadOnly flags; a null conversion result
      // gives null, otherwise the new item joins this item's collection.
      var convertedValue = base.ConvertFromString(valueToConvert);

      if (convertedValue != null)
      {
        dataItem = new DataItemWbAverageTransmitPeriodIW(ItemCollection, ((int)convertedValue), dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion

  }
}
