/*
 * Defines a writable integer weighting factor item with id WGLookUpWhf, switched off as a system
 * item in the UI, and builds copies of it from stored strings through IDataCreator.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data
{
  [Serializable]
  public class DataItemWeightingFactorKchfValueIW : DataItemWeightingFactorKchfBase, IDataCreator
  {
    #region Constructor & Destructor

    private DataItemWeightingFactorKchfValueIW() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWeightingFactorKchfValueIW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WGLookUpWhf, value_, valid_, category_)
    {
      SetUIState(EUiState.System, false);
    }

    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;
      // Any request is accepted; a null conversion result gives null, otherwise the converted
      // number is cast to int and the new item joins this item's collection.
      var convertedValue = base.ConvertFromString(valueToConvert);

      if (convertedValue != null)
      {
        dataItem = new DataItemWeightingFactorKchfValueIW(ItemCollection, ((int)convertedValue), dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion
  }
}
