/*
 * Read-only data item that holds the maximum flow as a double in m³/h, shown with three decimal
 * places. Its creator parses the stored text through the base conversion and, when that succeeds,
 * builds a new item in the same collection, rescaling text that has no decimal separator.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device;

namespace Taldetec.Plugins.Device.Data {
  [Serializable, ReadOnly( true )]
  [FormatValue( DecimalPlaces = 3 )]
  public class DataItemMaxFlowR : DataItemDouble, IDataCreator {
    /// <summary>
    /// The parameterless constructor yields 0.0, marked not valid and with no collection or
    /// category.
    /// </summary>
    private DataItemMaxFlowR() : this( null, 0.0, false, null ) {
    }
    public DataItemMaxFlowR( DataItemCollection itemCollection_, double value_, bool isValid_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MaxFlow, value_, isValid_, category_ ) {
      MeasureUnit = "m³/h";
      SetUIState( EUiState.Enabled, true );
    }

    #region implementation of abstract class DataItem
    public override string TranslatedName {
      get { return Name; }
    }
    public override string Description {
      get { return "Max Flow"; }
    }
    #endregion implementation of abstract class DataItem

    #region IDataCreator implementation
    /// <summary>
    /// Returns null when the text does not convert; the read-only flag of the parameters is not
    /// checked.
    /// </summary>
    public DataItem CreateNewDataItem( DataItemCreationParameters dataParams_ ) {
      DataItem dataItem = null;
      DbString value = dataParams_.ValueAsString;
      object val = ConvertFromString( value );
      if( val != null ) {
        // The unboxing cast needs ConvertFromString to return a boxed double; any other type
        // throws InvalidCastException.
        double lData = (double)val;
        // Text without a decimal separator is treated as thousandths; for example "1234" becomes
        // 1.234 while "1.234" stays 1.234.
        lData = DivideBy1000IfNeeded( lData, value );
        dataItem = new DataItemMaxFlowR( ItemCollection, lData, dataParams_.Valid, dataParams_.Category );
      }
      return dataItem;
    }

    /// <summary>
    /// Decides the scale from the raw text, not from the parsed number, so the source text must be
    /// passed in.
    /// </summary>
    private double DivideBy1000IfNeeded( double value_, DbString dbString_ ) {
      if( !dbString_.ContainsDecimalSeparator() ) {
        value_ = value_ / 1000.0;
      }
      return value_;
    }
    #endregion IDataCreator implementation

  }
}
