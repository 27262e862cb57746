/*
 * Read-only date/time data item for the maximum-flow date, built like the counter item: any
 * parameter string that converts becomes a new instance, whatever the read-only flag says, and a
 * failed conversion returns null.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device;

namespace Taldetec.Plugins.Device.Data {
  [Serializable, ReadOnly( true )]
  public class DataItemMaxFlowDateR : DataItemDateTime, IDataCreator {

    /// <summary>
    /// Public, unlike the other items' parameterless constructors, and seeded with an empty
    /// TaldetecDateOnly, which the main constructor accepts as its TaldetecDateTime argument.
    /// </summary>
    public DataItemMaxFlowDateR() : this( null, TaldetecDateOnly.GetEmpty(), false, null ) {
    }
    public DataItemMaxFlowDateR( DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.MaxFlowDate, value_, isValid_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }

    #region implementation of abstract class DataItem
    public override string TranslatedName {
      get { return Name; }
    }
    public override string Description {
      get { return "Max Flow Date"; }
    }
    #endregion implementation of abstract class DataItem

    #region IDataCreator implementation
    public DataItem CreateNewDataItem( DataItemCreationParameters dataParams_ ) {
      DataItem dataItem = null;
      DbString value = dataParams_.ValueAsString;
      object val = ConvertFromString( value );
      if( val != null ) {
        // The cast throws if the converted object is not a TaldetecDateTime.
        dataItem = new DataItemMaxFlowDateR( ItemCollection, (TaldetecDateTime)val, dataParams_.Valid, dataParams_.Category );
      }
      return dataItem;
    }
    #endregion IDataCreator implementation

  }
}
