/*
 * Read-only date data item for the leakage date, whose factory method turns a stored string into a
 * new instance of the same type in the same item collection. A new item is produced only when the
 * creation parameters are marked read-only and the string converts to a value; in every other case
 * the factory returns null.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device;

namespace Taldetec.Plugins.Device.Data {
  [Serializable, ReadOnly(true)]
  public class DataItemLeakageDateR : DataItemDateTime, IDataCreator {

    /// <summary>
    /// Parameterless form: no collection, an empty date and an invalid state.
    /// </summary>
    private DataItemLeakageDateR() : this( null, TaldetecDateTime.GetEmpty(), false, null ) {
    }
    public DataItemLeakageDateR( DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.LeakageDate, value_, isValid_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }

    public override string TranslatedName {
      get { return Name; }
    }
    public override string Description {
      get { return "Leakage date"; }
    }

    #region IDataCreator implementation
    public DataItem CreateNewDataItem( DataItemCreationParameters dataParams_ ) {
      DataItem dataItem = null;
      if( dataParams_.ReadOnly ){
        DbString value = dataParams_.ValueAsString;
        object val = ConvertFromString( value );
        if( val != null ) {
          // The converted object is cast directly, so the cast throws if ConvertFromString yields
          // anything other than a TaldetecDateTime.
          dataItem = new DataItemLeakageDateR( ItemCollection, (TaldetecDateTime)val, dataParams_.Valid, dataParams_.Category );
        }
      }
      return dataItem;
    }
    #endregion
  }
}
