/*
 * Double-valued meter reading whose value-checker limits follow the unit item in the same
 * collection. Limits are set at construction, when the value setter sees a change or a modified
 * unit item, and through the overridable SetupCheckerAndFormatValue; ModifyDependentValues
 * rescales the reading by 1000 when the unit item changes.
 */
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device;

namespace Taldetec.Plugins.Device.Data {
  public class DataItemMeterReadingBase : DataItemDouble, IDataItemDependentValueGet {

    public DataItemMeterReadingBase( DataItemCollection itemCollection_, EDataItem id_, double value_, bool valid_, DataItemCategory category_ ) : base( itemCollection_, id_, value_, valid_, category_ ) {

      // Without a collection no unit can be found and the checker attribute is left untouched.
      if( itemCollection_ != null ) {
        // this is for opening of historyDb, if DIs from DataItemDouble.Meter1Reading to DataItemDouble.Meter8Reading are loaded from it
        var diUnit = itemCollection_.Find<DataItemUnitBase>( EDataItem.Unit, false );
        if( diUnit != null ) {
          InitCheckerAttribute( diUnit.ItemValue );
        }
      }
    }
    /// <summary>
    /// Edits the value-checker attribute found for this object and does nothing if there is none.
    /// Unit 7 gives 9 symbols, 3 decimals and a maximum of 99999.999; any other unit gives 8
    /// symbols, no decimals and 99999999.
    /// </summary>
    protected void InitCheckerAttribute( int unit_ ) {
      AttributeCollection attrColl = TypeDescriptor.GetAttributes( this );
      var valChAttr = TypeConverterHelper.GetValueCheckerAttribute( attrColl );
      if( valChAttr == null ) {
        return;
      }
      if( unit_ == 7 ) {
        valChAttr.MaxSymbols = 9;
        valChAttr.DecimalPlaces = 3;
        valChAttr.MaxValue = 99999.999;
      } else {
        valChAttr.MaxSymbols = 8;
        valChAttr.DecimalPlaces = 0;
        valChAttr.MaxValue = 99999999;
      }
    }
    protected virtual void SetupCheckerAndFormatValue() {
      if( ItemCollection != null ) {
        // this is for opening of historyDb, if DIs from DataItemDouble.Meter1Reading to DataItemDouble.Meter8Reading are loaded from it
        var diUnit = ItemCollection.Find<DataItemUnitBase>( EDataItem.Unit, false );
        if( diUnit != null ) {
          InitCheckerAttribute( diUnit.ItemValue );
        }
      }
    }


    public override string TranslatedName { get { return Api.ml.ml_string( 111, "Meter reading" ); } }
    public override string Description { get { return Api.ml.ml_string( 33, "Current meter reading" ); } }
    public override double ItemValue {
      get {
        return base.ItemValue;
      }
      set {
        var oldValue = ItemValue;
        base.ItemValue = value;
        // Refreshes the limits if the value moved, or if it stayed about the same but the unit
        // item is flagged as modified.
        if( ItemValue.IsAround( oldValue ) == false ) {
          SetupCheckerAndFormatValue();
        } else if( ItemCollection != null ) {
          var diUnit = ItemCollection.Find<DataItemUnitBase>( EDataItem.Unit, false );
          if( diUnit != null && diUnit.Modified ) {
            SetupCheckerAndFormatValue();
          }
        }
      }
    }

    public override void AddUiDependency() { // needed for changing of physical unit (ct./litres)
      base.AddUiDependency( EDataItem.Unit, Id );
    }

    public virtual void ModifyDependentValues( DataItemValueBase diVal_, bool undoInProgress_ ) {

      // During undo the reading is left unchanged.
      if( undoInProgress_ ) {
        return;
      }
      var diUnit = diVal_ as DataItemUnitBase;
      if( diUnit == null ) {
        return;
      }

      AttributeCollection attrColl = TypeDescriptor.GetAttributes( this );
      var valChAttr = TypeConverterHelper.GetValueCheckerAttribute( attrColl );
      if( valChAttr == null ) {
        return;
      }

      // The checker's current decimal places tell which scale the reading is in: 2.5 with 3
      // decimals becomes 2500 when the unit is 5, and 2500 with no decimals becomes 2.5 for any
      // other unit; each assignment runs the setter, which reapplies the limits.
      if( 5 == diUnit.ItemValue ) {
        if( 3 == valChAttr.DecimalPlaces ) {
          ItemValue = ItemValue * 1000.0;
        }
      } else { // ct./latres
        if( 0 == valChAttr.DecimalPlaces ) {
          ItemValue = ItemValue / 1000.0;
        }
      }
    }
  }
}
