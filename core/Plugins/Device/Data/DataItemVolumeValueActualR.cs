/*
 * Holds a read-only actual volume reading on top of DataItemHCA, which carries decimal places and
 * a maximum value along with the number; the class is marked CompareIgnore. Both factories, the
 * instance CreateNewDataItem and the static CreateFromString, convert stored text into a
 * MeterValue. They copy its value, decimal places, maximum and Undefined flag into a new item that
 * is marked dynamic in the UI. The value is used as parsed, with no scaling, and any result that
 * is not a MeterValue gives null.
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
  [CompareIgnore]
  public class DataItemVolumeValueActualR : DataItemHCA, IDataCreator
  {
    #region Constructor & Destructor

    /// <summary>
    /// Chains to the public constructor with no collection or category, value 0, not valid, zero
    /// decimal places and a maximum of 0.
    /// </summary>
    private DataItemVolumeValueActualR() : this(null, 0, false, 0, 0, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemVolumeValueActualR(
      DataItemCollection itemCollection_,
      double value_,
      bool valid_,
      int decimalPlaces_,
      uint maxValue_,
      DataItemCategory category_)
      : base(
      itemCollection_,
      EDataItem.VolVerbrauch,
      value_,
      valid_,
      category_,
      decimalPlaces_,
      maxValue_)
    {
      // Set in the constructor, so items from both factories and from the parameterless
      // constructor all come out marked dynamic.
      SetUIState(EUiState.Dynamic, true);
    }

    #endregion

    #region Properties

    public override string TranslatedName
    {
      get
      {
        return "VolumeValueActual";
      }
    }

    public override string Description
    {
      get { return "Volume Value Actual"; }
    }

    #endregion

    #region IDataCreator

    /// <summary>
    /// The new item joins this instance's ItemCollection, with validity and category taken from the
    /// parameters and everything else from the parsed MeterValue.
    /// </summary>
    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      DataItem dataItem = null;

      DbString valueToConvert = dataParams_.ValueAsString;

      var convertedValue = base.ConvertFromString(valueToConvert);

      // The base converter must yield a MeterValue; any other result gives a null item.
      var meterValue = convertedValue as MeterValue;

      if (meterValue != null)
      {
        dataItem = new DataItemVolumeValueActualR(
          ItemCollection,
          meterValue.Value,
          dataParams_.Valid,
          meterValue.DecimalPlaces,
          meterValue.MaxValue,
          dataParams_.Category);
        // Undefined is copied from the parsed value so an unset reading is not shown as a real
        // value.
        dataItem.Undefined = meterValue.Undefined;
      }

      return dataItem;
    }

    /// <summary>
    /// Like CreateNewDataItem, this copies the Undefined flag from the parsed value.
    /// </summary>
    public static DataItemVolumeValueActualR CreateFromString(DbString sValue_, DataItemCollection icollection_,
      bool isValid_, DataItemCategory category_)
    {
      DataItemVolumeValueActualR dataItemHca = null;

      Type t = typeof(DataItemVolumeValueActualR);
      // The converter comes from TypeDescriptor for this type, so this path needs no existing
      // instance.
      TypeConverter convert = TypeDescriptor.GetConverter(t);
      var obj = convert.ConvertFrom(sValue_);
      if (obj != null)
      {
        // A non-null result that is not a MeterValue still leaves the method returning null.
        var meterValue = obj as MeterValue;
        if (meterValue != null)
        {
          int decimalPlaces = meterValue.DecimalPlaces;
          UInt32 maxValue = meterValue.MaxValue;

          dataItemHca = new DataItemVolumeValueActualR(
            icollection_,
            meterValue.Value,
            isValid_,
            decimalPlaces,
            maxValue,
            category_);
          dataItemHca.Undefined = meterValue.Undefined;
        }
      }

      return dataItemHca;
    }

    #endregion

  }
}
