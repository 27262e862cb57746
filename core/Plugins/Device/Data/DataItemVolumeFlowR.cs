/*
 * Holds a read-only volume flow reading in m³/h, formatted with three decimal places, and builds
 * new items from stored text. Both factories, the instance CreateNewDataItem and the static
 * CreateFromString, turn the text into a double and pass it, with the original text, through
 * DivideBy1000IfNeeded. They then construct a new item, which the constructor marks dynamic in the
 * UI, and return null when conversion gives null.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Tools;


namespace Taldetec.Plugins.Device.Data
{
  [Serializable]
  [ReadOnly(true)]
  [FormatValue(DecimalPlaces = 3)]
  public class DataItemVolumeFlowR : DataItemDouble, IDataCreator, IMeasureUnitGet
  {
    #region Constructor & Destructor

    /// <summary>
    /// Chains to the public constructor with no collection or category, value 0 and not valid, so
    /// an instance made this way is also marked dynamic.
    /// </summary>
    private DataItemVolumeFlowR() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemVolumeFlowR(DataItemCollection itemCollection_, double value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.All1HDUB, value_, valid_, category_)
    {
      // Marked dynamic because the flow is read from the device, not edited.
      SetUIState(EUiState.Dynamic, true);
    }

    #endregion

    #region Properties

    public override string TranslatedName
    {
      get { return "VolumeFlow"; }
    }

    public override string Description
    {
      get { return "Volume Flow"; }
    }

    #endregion

    #region IMeasureUnitGet Members

    /// <summary>
    /// Reachable only through the interface; the unit is a fixed literal and does not depend on the
    /// item's value.
    /// </summary>
    string IMeasureUnitGet.MeasureUnit
    {
      get
      {
        return "m³/h";
      }
    }

    #endregion

    #region IDataCreator

    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;

      var convertedValue = base.ConvertFromString(valueToConvert);

      if (convertedValue != null)
      {
        var doubleValue = (double)convertedValue;
        // Text with no decimal separator is taken as thousandths, so "1500" becomes 1.5 m³/h,
        // while "1.5" stays 1.5.
        doubleValue = DivideBy1000IfNeeded(doubleValue, valueToConvert);
        
        // The new item joins this instance's ItemCollection, while validity and category come from
        // the creation parameters.
        dataItem = new DataItemVolumeFlowR(ItemCollection, doubleValue, dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    /// <summary>
    /// Decides by the text, not the number: "1500" gives 1.5 and "2" gives 0.002, while text that
    /// already has a separator keeps its parsed value.
    /// </summary>
    private static double DivideBy1000IfNeeded(double value_, DbString dbString_)
    {
      if (!dbString_.ContainsDecimalSeparator())
      {
        value_ /= 1000.0;
      }
      return value_;
    }

    /// <summary>
    /// Like CreateNewDataItem, this path divides by 1000 when the separator is missing, so "1500"
    /// becomes 1.5.
    /// </summary>
    public static DataItemVolumeFlowR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
    {
      DataItemVolumeFlowR dataItemVolumeFlowR = null;

      Type t = typeof(DataItemVolumeFlowR);
      // The converter comes from TypeDescriptor for this type, so this path needs no existing
      // instance, and its result is cast to double.
      TypeConverter convert = TypeDescriptor.GetConverter(t);
      var obj = convert.ConvertFrom(sValue_);
      if (obj != null)
      {
        var fValue = DivideBy1000IfNeeded((double)obj, sValue_);
        dataItemVolumeFlowR = new DataItemVolumeFlowR(icollection_, fValue, isValid_, category_);
      }

      return dataItemVolumeFlowR;
    }

    #endregion
  }
}
