/*
 * Defines a read-only outlet temperature data item with id Lang0Te, shown with one decimal place,
 * that can build new copies of itself from a stored string through IDataCreator.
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
  [FormatValue(DecimalPlaces = 1)]
  public class DataItemTemperatureOutletR : DataItemTemperatureDoubleConvertion10,  IDataCreator
  {
    #region Constructor & Destructor

    /// <summary>
    /// Because this constructor is private, the empty, invalid item with no collection can only be
    /// built from inside the class or by reflection.
    /// </summary>
    private DataItemTemperatureOutletR() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemTemperatureOutletR(
        DataItemCollection  itemCollection_, 
        int                 value_, 
        bool                valid_,
        DataItemCategory    category_) :
      base(itemCollection_, EDataItem.Lang0Te, value_, valid_, category_)
    {
      // Marks the item as dynamic in the UI, in addition to whatever state the base constructor
      // set.
      SetUIState(EUiState.Dynamic, true);
    }

    #endregion

    #region Properties
    public override string TranslatedName
    {
      get { return "TemperatureOulet"; }
    }

    #endregion

    #region Properties
    public override string Description
    {
      get { return "Outlet temperature"; }
    }

    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;

      // When the base conversion yields null, no item is built and null is returned; otherwise the
      // new item joins the collection of the item this method is called on.
      var convertedValue = base.ConvertFromString(valueToConvert);

      if (convertedValue != null)
      {
        dataItem = new DataItemTemperatureOutletR(ItemCollection, (int)convertedValue, dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion
  }

}
