/*
 * Provides the shared double-valued base for KC weighting factor items and, separately, an integer
 * KC value item with its own factory. The base accepts 0.8 to 3.57 with two decimals and rescales
 * larger stored numbers once at construction. It reads values back rounded to two places and keeps
 * the previous value when a new one cannot be converted.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data
{
  [Serializable]
  [FormatValue(ZeroFill = false, SummaryPlaces = 4, DecimalPlaces = 2)]
  [DoubleValueChecker(MinValue = 0.8, MaxValue = MaxValidValue, MaxSymbols = 4, DecimalPlaces = 2)]
  public abstract class DataItemWeightingFactorKcBase : DataItemDouble
  {

    public const double MaxValidValue = 3.57;

    #region Constructor & Destructor

    protected DataItemWeightingFactorKcBase(DataItemCollection itemCollection_, EDataItem id_, double value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, id_, ConvertFromOlderVersions(value_), valid_, category_)
    {
    }

    #endregion

    #region Extensions

    private static double ConvertFromOlderVersions(double value_)
    {
      // Numbers above MaxValidValue are divided by 100 once, so 150 becomes 1.5 and 357 becomes
      // 3.57, while values up to 3.57 pass unchanged; only the constructor applies this, not the
      // Value setter.
      if (value_ > MaxValidValue)
      {
        value_ = value_ / 100;
      }
      return value_;
    }

    #endregion

    #region Properties
    public override string TranslatedName
    {
      get
      {
        return ml.ml_string(4017, @"KC2F - value");
      }
    }

    public override string Description
    {
      get
      {
        return ml.ml_string(4002, @"Specifies the evaluation factor in double-sensor operation.");
      }
    }

    public override object Value
    {
      get
      {
        if (base.Value == null)
        {
          return 0.0;
        }
        // Rounds with the default to-even midpoint rule, so a stored 1.234 reads as 1.23.
        return Math.Round((double)base.Value, 2);
      }
      set
      {
        double doubleVal;
        if (value != null)
        {
          // A non-null value that fails conversion is dropped without error and the previous value
          // stays; only null falls back to InitValue, and the ArgumentException is thrown only if
          // InitValue cannot be converted either.
          if (ConvertToType(value, out doubleVal))
          {
            base.Value = doubleVal;
          }
        }
        else if (ConvertToType(InitValue, out doubleVal))
        {
          base.Value = doubleVal;
        }
        else
        {
          throw new ArgumentException(@"Value must be an double!");
        }
      }
    }

    #endregion

    #region functions

    public override string ToString(IFormatProvider formatProvider_)
    {
      var sVal = string.Empty;
      if (Value != null)
      {
        // Formats the rounded value from the getter using the provider's rules, so 1.5 gives "1,5"
        // under a culture with a decimal comma.
        sVal = ((double)Value).ToString(formatProvider_);
      }

      return sVal;
    }
    #endregion

  }

  /// <summary>
  /// Derives from DataItemInteger, not DataItemWeightingFactorKcBase, so the range check and
  /// rescaling above do not apply to it; its factory accepts any request and returns null when
  /// conversion yields null.
  /// </summary>
  [Serializable]
  public class DataItemWeightingFactorKcValueIW : DataItemInteger, IDataCreator
  {
    #region Constructor & Destructor

    private DataItemWeightingFactorKcValueIW() : this(null, 0, false, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DataItemWeightingFactorKcValueIW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.WGLookUpW, value_, valid_, category_)
    {
      SetUIState(EUiState.System, false);
    }

    #endregion

    #region Properties
    public override string TranslatedName
    {
      get { return "WeightingFactorKcValue"; }
    }

    public override string Description
    {
      get { return "Weighting Factor KC Value"; }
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
        dataItem = new DataItemWeightingFactorKcValueIW(ItemCollection, ((int)convertedValue), dataParams_.Valid, dataParams_.Category);
      }
      return dataItem;
    }

    #endregion
  }
}
