/*
 * Read-only integer data item for the leakage duration, reported in hours through the measure-unit
 * interface. The factory builds a new instance in the same collection only from read-only creation
 * parameters whose string converts to a value, and returns null in every other case.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device;

namespace Taldetec.Plugins.Device.Data {

  /// <summary>
  /// Readonly item containing leakage duration.
  /// </summary>
  [Serializable, ReadOnly( true )]
  public class DataItemLeakageDurationR : DataItemInteger, IMeasureUnitGet, IDataCreator {

    /// <summary>
    /// Parameterless form: no collection, value 0, not valid.
    /// </summary>
    private DataItemLeakageDurationR() : this( null, 0, false, null ) {
    }
    public DataItemLeakageDurationR( DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.LeakageDuration, value_, isValid_, category_ ) {
      // Enabled in the UI even though the type carries the ReadOnly attribute.
      SetUIState( EUiState.Enabled, true );
    }

    #region implementation of abstract class DataItem
    public override string TranslatedName {
      get { return Name; }
    }
    public override string Description {
      get { return "Leakage duration"; }
    }
    #endregion implementation of abstract class DataItem

    #region IDataCreator implementation
    public DataItem CreateNewDataItem( DataItemCreationParameters dataParams_ ) {
      DataItem dataItem = null;
      if( dataParams_.ReadOnly ) {
        DbString value = dataParams_.ValueAsString;
        object val = ConvertFromString( value );
        if( val != null ) {
          dataItem = new DataItemLeakageDurationR( ItemCollection, (int)val, dataParams_.Valid, dataParams_.Category );
        }
      }
      return dataItem;
    }
    #endregion IDataCreator implementation

    #region IMeasureUnitGet implementation
    /// <summary>
    /// Implemented explicitly, so the unit is reachable only through an IMeasureUnitGet reference,
    /// not as a public member of the class.
    /// </summary>
    string IMeasureUnitGet.MeasureUnit {
      get { return "h"; }
    }
    #endregion IMeasureUnitGet implementation
  }
}
