/*
 * Read-only measured room temperature, the room counterpart of the heating temperature item: an
 * integer raw value on the temperature base class, tagged for one decimal place, enabled in the UI
 * and with no factory of its own.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data {
  [Serializable, ReadOnly( true )]
  [FormatValue( DecimalPlaces = 1 )]
  public class DataItemMeasureRoomTempR : DataItemTemperatureDoubleConvertion {
    /// <summary>
    /// Parameterless form: no collection, raw value 0, not valid.
    /// </summary>
    private DataItemMeasureRoomTempR() : this( null, 0, false, null ) {
    }
    public DataItemMeasureRoomTempR( DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_ ) : base( itemCollection_, EDataItem.RoomTempMeasured, value_, valid_, category_ ) {
      SetUIState( EUiState.Enabled, true );
    }

    #region implementation of abstract class DataItem
    public override string TranslatedName {
      get { return Name; }
    }
    public override string Description {
      get { return "Measure Room Temp"; }
    }
    #endregion implementation of abstract class DataItem
  }
}
