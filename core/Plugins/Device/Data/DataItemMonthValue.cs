/*
 * Abstract base for month statistic values, plus six read-only subclasses that differ only in
 * their fixed month item id and the type they construct. Each item keeps a month/year date and a
 * month number taken from its item id, and reports the date as its string value. The factory
 * converts the stored string; a MeterValueMonth result goes to the subclass's
 * CreateNewMonthStatistic, which builds an item of the same concrete type, and anything else
 * becomes a DataItemInvalid describing the id and raw data.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device.Data.Converters;
using Taldetec.Api;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data {
  [Serializable, CompareIgnore, TypeConverter( typeof( MonthStatisticValueConverter ) )]
  public abstract class DataItemMonthValue : DataItemHCA, IDataCreator {

    #region IDataCreator implementation
    /// <summary>
    /// Does not return null when conversion fails: an unconvertible string gives a DataItemInvalid,
    /// so the caller receives a placeholder item instead.
    /// </summary>
    public DataItem CreateNewDataItem( DataItemCreationParameters dataParams_ ) {

      DataItem dataItem;

      DbString val = dataParams_.ValueAsString;
      object value = ConvertFromString( val );

      MeterValueMonth meterValueMonth = value as MeterValueMonth;

      if( meterValueMonth != null ) {
        dataItem = CreateNewMonthStatistic( dataParams_, meterValueMonth );
      } else {
        EDataItem id = (EDataItem)dataParams_.Id;
        // Argument 0 is printed twice, as four-digit hex and as five-digit decimal; an id of 42
        // would read "Id 0x002A=00042(" followed by the enum name, the words " value for creating
        // = " and the raw data.
        string valuesText = string.Format( "Id 0x{0:X4}={0:D5}({1} value for creating = {2})", (int)id, id.GetName(), val.Data );
        dataItem = new DataItemInvalid( ItemCollection, valuesText );
      }
      return dataItem;
    }
    #endregion IDataCreator implementation

    #region data members
    /// <summary>
    /// Month and year of the statistic, used for the name, the string value and Date.
    /// </summary>
    private TaldetecDateTime _taldetecDate;
    /// <summary>
    /// Integer form of the item id, clamped between the default item and MeterMonthValue15;
    /// Description prints it negated.
    /// </summary>
    private int _month;
    #endregion data members
    #region constructor(s)
    /// <summary>
    /// Prototype form used by the subclasses' private parameterless constructors: no collection,
    /// value 0, not valid, no decimals, maximum 0 and DateTime.MinValue as the date.
    /// </summary>
    protected DataItemMonthValue( EDataItem month_ ) : this( null, month_, 0.0, false, 0, 0, DateTime.MinValue, null ) {
    }
    protected DataItemMonthValue( DataItemCollection itemCollection_, EDataItem eMonthNum_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ )
      : base( itemCollection_, eMonthNum_, value_, isValid_, category_, decimalPlaces_, maxValue_ ) {

      // Ids whose integer form falls below default(EDataItem) or above MeterMonthValue15 are
      // pinned to the nearest bound, so _month stays within that range.
      _month = eMonthNum_.ToInt32( true );

      if( _month < default( EDataItem ).ToInt32( true ) ) {
        _month = default( EDataItem ).ToInt32( true ); // "rather" than negative values
      } else if( _month > EDataItem.MeterMonthValue15.ToInt32( true ) ) {
        _month = EDataItem.MeterMonthValue15.ToInt32( true );
      }
      // Only the month and year of date_ are included in the stored date.
      _taldetecDate = new TaldetecDateOnly( date_, Api.Data.TaldetecDateTime.EPartsIncluded.MonthAndYear );
    }
    /// <summary>
    /// Month-number form: the id is found by adding monthNum_ to the integer form of
    /// default(EDataItem), with default(EDataItem) passed as the fallback to GetEnumValue.
    /// </summary>
    protected DataItemMonthValue( DataItemCollection itemCollection_, int monthNum_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ )
      : this( itemCollection_, EnumExtensions.GetEnumValue<EDataItem>( default( EDataItem ).ToInt32( true ) + monthNum_, default( EDataItem ), true ), value_, isValid_, decimalPlaces_, maxValue_, date_, category_ ) {
    }
    #endregion constructor(s)

    #region implementation of abstract class DataItem
    public override string TranslatedName {
      get { return string.Format( "Month value for {0}", _taldetecDate ); }
    }
    /// <summary>
    /// Returns the formatted date, not the numeric statistic value.
    /// </summary>
    public override string ValueAsString {
      get { return string.Format( "{0}", _taldetecDate ); }
    }
    public override string Description {
      // With _month equal to 3 the text ends in "(-3)".
      get { return string.Format( "Statistic value for previous month ({0})", -_month ); }
    }
    #endregion implementation of abstract class DataItem
    public DateTime Date {
      // Unwraps the stored month/year date to a plain DateTime; for the prototype form it starts
      // from DateTime.MinValue.
      get { return _taldetecDate.ValueDateTime.DateTime; }
    }
    // to be overriden by subclasses
    protected abstract DataItem CreateNewMonthStatistic( DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_ );
  }
  #region specialized subclasses
  /// <summary>
  /// Month value fixed to MeterMonthValue1; the subclasses below repeat this pattern, each with its
  /// own id.
  /// </summary>
  [Serializable, ReadOnly( true )]
  public class DataItemMonthValue1R : DataItemMonthValue {
    /// <summary>
    /// Parameterless prototype, enabled in the UI like the full constructor so both paths give the
    /// same UI state.
    /// </summary>
    private DataItemMonthValue1R() : base( EDataItem.MeterMonthValue1 ) {
      SetUIState( EUiState.Enabled, true );
    }
    public DataItemMonthValue1R( DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MeterMonthValue1, value_, isValid_, decimalPlaces_, maxValue_, date_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }
    /// <summary>
    /// Builds a sibling in the same collection from the converted value's number, decimal places,
    /// maximum and date, taking validity and category from the creation parameters; the base
    /// factory calls it only with a non-null value, so from there the null branch is never taken.
    /// </summary>
    protected override DataItem CreateNewMonthStatistic( DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_ ) {
      DataItem dataItem = null;
      if( meterValueMonth_ != null ) {
        dataItem = new DataItemMonthValue1R( ItemCollection, meterValueMonth_.Value, dataParams_.Valid, meterValueMonth_.DecimalPlaces, meterValueMonth_.MaxValue, meterValueMonth_.DateTime, dataParams_.Category );
      }
      return dataItem;
    }
  }
  /// <summary>
  /// Same pattern as the first subclass, fixed to MeterMonthValue2.
  /// </summary>
  [Serializable, ReadOnly( true )]
  public class DataItemMonthValue2R : DataItemMonthValue {
    private DataItemMonthValue2R() : base( EDataItem.MeterMonthValue2 ) {
      SetUIState( EUiState.Enabled, true );
    }
    public DataItemMonthValue2R( DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MeterMonthValue2, value_, isValid_, decimalPlaces_, maxValue_, date_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }
    /// <summary>
    /// Returns a DataItemMonthValue2R, so items made through this prototype keep the
    /// MeterMonthValue2 id.
    /// </summary>
    protected override DataItem CreateNewMonthStatistic( DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_ ) {
      DataItem dataItem = null;
      if( meterValueMonth_ != null ) {
        dataItem = new DataItemMonthValue2R( ItemCollection, meterValueMonth_.Value, dataParams_.Valid, meterValueMonth_.DecimalPlaces, meterValueMonth_.MaxValue, meterValueMonth_.DateTime, dataParams_.Category );
      }
      return dataItem;
    }
  }
  /// <summary>
  /// Same pattern, fixed to MeterMonthValue3.
  /// </summary>
  [Serializable, ReadOnly( true )]
  public class DataItemMonthValue3R : DataItemMonthValue {
    private DataItemMonthValue3R() : base( EDataItem.MeterMonthValue3 ) {
      SetUIState( EUiState.Enabled, true );
    }
    public DataItemMonthValue3R( DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MeterMonthValue3, value_, isValid_, decimalPlaces_, maxValue_, date_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }
    protected override DataItem CreateNewMonthStatistic( DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_ ) {
      DataItem dataItem = null;
      if( meterValueMonth_ != null ) {
        dataItem = new DataItemMonthValue3R( ItemCollection, meterValueMonth_.Value, dataParams_.Valid, meterValueMonth_.DecimalPlaces, meterValueMonth_.MaxValue, meterValueMonth_.DateTime, dataParams_.Category );
      }
      return dataItem;
    }
  }
  /// <summary>
  /// Same pattern, fixed to MeterMonthValue4.
  /// </summary>
  [Serializable, ReadOnly( true )]
  public class DataItemMonthValue4R : DataItemMonthValue {
    private DataItemMonthValue4R() : base( EDataItem.MeterMonthValue4 ) {
      SetUIState( EUiState.Enabled, true );
    }
    public DataItemMonthValue4R( DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MeterMonthValue4, value_, isValid_, decimalPlaces_, maxValue_, date_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }
    protected override DataItem CreateNewMonthStatistic( DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_ ) {
      DataItem dataItem = null;
      if( meterValueMonth_ != null ) {
        dataItem = new DataItemMonthValue4R( ItemCollection, meterValueMonth_.Value, dataParams_.Valid, meterValueMonth_.DecimalPlaces, meterValueMonth_.MaxValue, meterValueMonth_.DateTime, dataParams_.Category );
      }
      return dataItem;
    }
  }
  /// <summary>
  /// Same pattern, fixed to MeterMonthValue5.
  /// </summary>
  [Serializable, ReadOnly( true )]
  public class DataItemMonthValue5R : DataItemMonthValue {
    private DataItemMonthValue5R() : base( EDataItem.MeterMonthValue5 ) {
      SetUIState( EUiState.Enabled, true );
    }
    public DataItemMonthValue5R( DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MeterMonthValue5, value_, isValid_, decimalPlaces_, maxValue_, date_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }
    protected override DataItem CreateNewMonthStatistic( DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_ ) {
      DataItem dataItem = null;
      if( meterValueMonth_ != null ) {
        dataItem = new DataItemMonthValue5R( ItemCollection, meterValueMonth_.Value, dataParams_.Valid, meterValueMonth_.DecimalPlaces, meterValueMonth_.MaxValue, meterValueMonth_.DateTime, dataParams_.Category );
      }
      return dataItem;
    }
  }
  /// <summary>
  /// Same pattern, fixed to MeterMonthValue6.
  /// </summary>
  [Serializable, ReadOnly( true )]
  public class DataItemMonthValue6R : DataItemMonthValue {
    private DataItemMonthValue6R() : base( EDataItem.MeterMonthValue6 ) {
      SetUIState( EUiState.Enabled, true );
    }
    public DataItemMonthValue6R( DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime date_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MeterMonthValue6, value_, isValid_, decimalPlaces_, maxValue_, date_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }
    /// <summary>
    /// Returns a DataItemMonthValue6R, so items made through this prototype keep the
    /// MeterMonthValue6 id.
    /// </summary>
    protected override DataItem CreateNewMonthStatistic( DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_ ) {
      DataItem dataItem = null;
      if( meterValueMonth_ != null ) {
        dataItem = new DataItemMonthValue6R( ItemCollection, meterValueMonth_.Value, dataParams_.Valid, meterValueMonth_.DecimalPlaces, meterValueMonth_.MaxValue, meterValueMonth_.DateTime, dataParams_.Category );
      }
      return dataItem;
    }
  }
  #endregion specialized subclasses
}
