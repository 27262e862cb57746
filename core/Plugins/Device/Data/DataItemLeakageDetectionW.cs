/*
 * Writable integer data item for the leakage detection setting, shown through its own UI editor
 * and type converter. Its factory is the mirror of the read-only items: it refuses read-only
 * creation parameters and otherwise builds a new instance in the same item collection from the
 * converted string value.
 */
using System;
using System.ComponentModel;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Data.Editors.LeakageDetection;
using Taldetec.Plugins.Device;

namespace Taldetec.Plugins.Device.Data {
  [Serializable, Editor( typeof( LeakageDetectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
  [TypeConverter( typeof( LeakageDetectionConverter ) )]
  public class DataItemLeakageDetectionW : DataItemInteger, IDataCreator {

    /// <summary>
    /// Parameterless form: no collection, value 0 and not valid.
    /// </summary>
    private DataItemLeakageDetectionW() : this( null, 0, false, null ) {
    }
    public DataItemLeakageDetectionW( DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.LeakageDetection, value_, isValid_, category_ ) {
    }

    #region implementation of abstract class DataItem
    public override string TranslatedName {
      get { return ml.ml_string( 4052, "Leakage detection" ); }
    }
    public override string Description {
      get { return ml.ml_string( 4053, "Defines the parameters for leakage detection, or switches leakage detection off." ); }
    }
    #endregion implementation of abstract class DataItem

    #region IDataCreator implementation
    public DataItem CreateNewDataItem( DataItemCreationParameters dataParams_ ) {
      // Read-only parameters give null, so this writable item is never created for a read-only
      // entry.
      if( dataParams_.ReadOnly )
        return null;
      DbString value = dataParams_.ValueAsString;
      object val = ConvertFromString( value );
      // A string that does not convert yields null rather than an item with a default value; a
      // non-null result is unboxed as int, which throws for any other type.
      if( val != null ) {
        DataItem dataItem = new DataItemLeakageDetectionW( ItemCollection, (int)val, dataParams_.Valid, dataParams_.Category );
        return dataItem;
      } else
        return null;
    }
    #endregion IDataCreator implementation
  }
}
