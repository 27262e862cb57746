/*
 * Read-only data item for one configuration bit holding the installation location, edited through
 * an enum editor with two values. The bit's boolean maps to the enum. IsSet and IsSet2 report
 * whether the first or second value is HeatBranch. A nested translation class routes display text
 * through TranslateFunct.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Data.Editors;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Ml = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceConfiguration
{
  [Serializable]
  [ReadOnly(true)]
  [Editor(typeof(EnumEditor), typeof(UITypeEditor))]
  public class DataItemBitDcInstallationLocationR : DataItemBitEnum, IDataCreator
  {
    /// <summary>
    /// Delegates with no collection or category, bit position 4, a cleared bit and an invalid
    /// state.
    /// </summary>
    private DataItemBitDcInstallationLocationR()
      : this(null, 4, false, false, null)
    { }

    /// <summary>
    /// true becomes HeatBranch (1) and false becomes ReturnFlowBranch (0). The item starts in the
    /// default UI state for inactive items.
    /// </summary>
    public DataItemBitDcInstallationLocationR(DataItemCollection itemCollection_, int bitPosition_, bool value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.HeatConfigInstallationLocation, bitPosition_, (EInstallationLocation)(value_ ? 1 : 0), valid_, category_)
    {
      SetUIState(EUiState.DefaultForAllNotActiveDataItems, true);
    }

    public override bool IsSet
    {
      get
      {
        var result = false;
        if (Value != null && EnumValue != null)
        {
          if (EnumValue.Equals(EInstallationLocation.HeatBranch))
          {
            result = true;
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Unlike IsSet, the second value counts only when IsValue2Set is true.
    /// </summary>
    public override bool IsSet2
    {
      get
      {
        var result = false;
        if (IsValue2Set && Value2 != null && EnumValue2 != null)
        {
          if (EnumValue2.Equals(EInstallationLocation.HeatBranch))
          {
            result = true;
          }
        }
        return result;
      }
    }

    #region enum translator
    [TranslateEnum(typeof(TranslateNestedInternal))]
    public enum EInstallationLocation
    {
        ReturnFlowBranch = 0,
        HeatBranch = 1,
    }
    #endregion

    /// <summary>
    /// Values other than the two members throw ArgumentOutOfRangeException, and ToString passes
    /// this on for any other ItemValue.
    /// </summary>
    static public string TranslateFunct(EInstallationLocation value_)
    {
      switch (value_)
      {
        case EInstallationLocation.ReturnFlowBranch:
          return Ml.ml_string(90, "Return flow");
        case EInstallationLocation.HeatBranch:
          return Ml.ml_string(91, "Supply flow");
        default:
          throw new ArgumentOutOfRangeException("value_");
      }
    }

    private class TranslateNestedInternal : EnumTranslation<EInstallationLocation>
    {
      protected override TranslateEnum TranslateEnumHandler
      {
        get { return TranslateFunct; }
      }
    }

    /// <summary>
    /// Example: ItemValue 1 gives HeatBranch, which is displayed as the "Supply flow" text.
    /// </summary>
    public override string ToString()
    {
      var curEnum = (EInstallationLocation)Enum.ToObject(typeof(EInstallationLocation), ItemValue);
      var output = TranslateFunct(curEnum);

      return output;
    }

    public override string TranslatedName
    {
      get
      {
        return Ml.ml_string(9005, "Installation location");
      }
    }


    /// <summary>
    /// Builds nothing new. It finds the container with id 0x2100 among the owner items and returns
    /// its existing child with the requested id, or null when that container is absent. OwnerItems
    /// must be a DataItemCollection, or the cast throws.
    /// </summary>
    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
    {
      var parentDataItem = ((DataItemCollection) dataParams_.OwnerItems).Find((EDataItem) 0x2100) as DataItemContainerInteger;
      DataItem result = null;
      if (parentDataItem != null)
      {
        result = ((DataItemCollection) parentDataItem).Find(dataParams_.Id);
      }
      return result;
    }
  }
}
