/*
 * Read-only integer data item for the maximum-flow counter, tied to the duration type converter
 * named in its attributes. Unlike the leakage items, its factory ignores the read-only flag: any
 * string that converts produces a new instance in the same collection, and a failed conversion
 * returns null.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device;

namespace Taldetec.Plugins.Device.Data {

  [Serializable, ReadOnly( true ), TypeConverter( typeof( Hour100DecimalDurationFromIntegerConverter ) )]
  public class DataItemMaxFlowCounterR : DataItemInteger, IDataCreator, IMeasureUnitGet {

    /// <summary>
    /// Parameterless form: no collection, value 0, not valid.
    /// </summary>
    private DataItemMaxFlowCounterR() : this( null, 0, false, null ) {
    }
    public DataItemMaxFlowCounterR( DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MaxFlowCounter, value_, isValid_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }

    #region implementation of abstract class DataItem
    public override string TranslatedName {
      get { return Name; }
    }
    public override string Description {
      get { return "Max Flow Counter"; }
    }
    #endregion implementation of abstract class DataItem

    #region IDataCreator implementation
    public DataItem CreateNewDataItem( DataItemCreationParameters dataParams_ ) {
      DataItem dataItem = null;
      // No ReadOnly check here, so the item is also created from parameters not marked read-only.
      DbString value = dataParams_.ValueAsString;
      object val = ConvertFromString( value );
      if( val != null ) {
        dataItem = new DataItemMaxFlowCounterR( ItemCollection, (int)val, dataParams_.Valid, dataParams_.Category );
      }
      return dataItem;
    }
    #endregion IDataCreator implementation

    #region IMeasureUnitGet implementation
    /// <summary>
    /// An empty unit string, reachable only through an IMeasureUnitGet reference.
    /// </summary>
    string IMeasureUnitGet.MeasureUnit {
      get { return string.Empty; }
    }
    #endregion IMeasureUnitGet implementation
  }
}
