/*
 * Holds a device's display unit as an enum data item with id IUnit and turns unit codes into the
 * text shown to users: m³ for 7, l for 5 and an empty string for 0. ToString and all three
 * GetTranslatedEnumText overloads end in UnitConverter, which throws for any other code. Both
 * constructors call Init so that EnumType and the default unit are set. Assigning Value refreshes
 * dependent UI items only when the stored number actually changes.
 */
using System;
using System.Globalization;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data
{

  public class DataItemUnitBase : DataItemEnum,
                                  IDataEnum<DataItemUnitBase.EUnit>,
                                  IDataEnumTranslate<DataItemUnitBase.EUnit>
  {

    #region Public Enums
    public enum EUnit
    {
      Undefined   = 0,
      Liter       = 5,
      CubicMeter  = 7,
      // names the heat plugin (031) uses for the display unit of its pulse inputs
      SI_UNIT_M3 = CubicMeter,
      /// <summary>
      /// These aliases share the numbers of Liter and CubicMeter, so UnitConverter handles them
      /// through those cases; for example SI_UNIT_KWH (5) shows as l and Other (7) shows as m³.
      /// </summary>
      Other = CubicMeter,
      SI_UNIT_KWH = Liter,
      M = Liter,
    }
    #endregion
   

    #region properties

    public virtual EUnit UnitDefaultValue
    {
      get
      {
        return (EUnit)EnumDefaultValue;
      }
      protected set
      {
        EnumDefaultValue = value;
      }
    }

    #endregion


    #region Constructors & Destructors

    /// <summary>
    /// EUnit.Undefined is an exact match for the EUnit overload, so this chains to that constructor
    /// and not to the one taking Enum.
    /// </summary>
    protected DataItemUnitBase() :
      this(null, EUnit.Undefined, false, null)
    {
    }

    protected DataItemUnitBase(
      DataItemCollection itemCollection_,
      Enum enumValue_,
      bool isValid_,
      DataItemCategory category_)
      : base(
      itemCollection_,
      EDataItem.IUnit,
      enumValue_,
      isValid_,
      category_)
    {
      Init();
    }

    protected DataItemUnitBase(
      DataItemCollection itemCollection_,
      EUnit eValue_,
      bool isValid_,
      DataItemCategory category_)
      : base(
      itemCollection_,
      EDataItem.IUnit,
      eValue_,
      isValid_,
      category_)
    {
      Init();
    }

    private void Init()
    {
      EnumType = typeof(EUnit);
      UnitDefaultValue = EUnit.Undefined;
    }

    #endregion


    #region properties

    public override string TranslatedName
    {
      get
      {
        return ml.ml_string(4019, @"Display unit");
      }
    }

    public override string Description
    {
      get
      {
        return ml.ml_string(4020, @"Selection of display unit as m³ or l");
      }
    }


    #endregion

    #region overrides

    public override string ToString()
    {
      // An ItemValue other than 0, 5 or 7 makes UnitConverter throw ArgumentOutOfRangeException,
      // so ToString has no numeric fallback.
      var val = (EUnit)Enum.ToObject(typeof(EUnit), ItemValue);
      var result = GetUnitText((int)val);
      return result;
    }

    public override object Value
    {
      set
      {
        // Saving the old number first lets the setter skip UpdateUiDependency when an assignment
        // leaves the value unchanged, for example setting 5 while 5 is already stored.
        int oldVal = ItemValue;
        base.Value = value;

        if (oldVal != ItemValue)
        {
          UpdateUiDependency(false);
        }
      }
    }

    #endregion

    #region IDataEnum<EUnit>

    Type IDataEnum.EnumType
    {
      get
      {
        return this.EnumType;
      }
    }

    EUnit IDataEnum<EUnit>.EnumDefaultValue
    {
      get
      {
        return UnitDefaultValue;
      }

    }

    Enum IDataEnum.EnumDefaultValue
    {
      get
      {
        return UnitDefaultValue;
      }
    }



    #endregion

    #region IDataEnumTranslate<EUnit>
    public string GetTranslatedEnumText(EUnit eValue_, CultureInfo culture_ = null)
    {
      return GetUnitText(eValue_);
    }

    public string GetTranslatedEnumText(Enum enumValue_, CultureInfo culture_ = null)
    {
      if (enumValue_ == null)
      {
        return string.Empty;
      }

      // Unlike the int overload, this path does no IsDefined check: the underlying number of any
      // enum is used, so a code such as 3 throws from UnitConverter instead of returning an empty
      // string.
      var intValue = Convert.ToInt32(enumValue_);

      return GetUnitText((EUnit)intValue);
    }

    public string GetTranslatedEnumText(int intValue_, CultureInfo culture_ = null)
    {
      // The int is checked against EUnit, so only defined unit codes reach UnitConverter.
      if (!Enum.IsDefined(typeof(EUnit), intValue_))
      {
        return string.Empty;
      }

      return GetUnitText(intValue_);
    }

    #endregion

    #region Private
    
    #region methods
    private string GetUnitText(EUnit eValue_)
    {
      return UnitConverter(eValue_);
    }
    
    private string GetUnitText(int iValue_)
    {
      return UnitConverter(iValue_);
    }

    private string UnitConverter(EUnit eValue_)
    {
      string eUnit;
      switch (eValue_)
      {
        case EUnit.Undefined:
          eUnit = string.Empty;
          break;
        case EUnit.CubicMeter:
          eUnit = "m³";
          break;
        case EUnit.Liter:
          eUnit = "l";
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }

      return eUnit;
    }

    private string UnitConverter(int iValue_)
    {
      var eTariff = (EUnit)iValue_;
      return UnitConverter(eTariff);
    }

    #endregion

    #endregion
  }
}
