/*
 * Converts between enum values and numbers, strings, names and descriptions, and does bit
 * arithmetic on [Flags] enums. Most conversions into an enum build a private CEnumValue, which
 * stores the input as either a signed or an unsigned 64-bit number. It reinterprets that number at
 * the width of the enum's underlying type, then formats it as decimal text for Enum.Parse to
 * produce the enum. Flag operations work on the ulong bit pattern from ToUInt64, where signed
 * values are sign-extended, and convert back through GetEnumValue. Member lists come from
 * GetValues, which caches one sorted list per enum type in a locked static dictionary; name
 * lookup, flag splitting and strict checks read from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
namespace Taldetec.Api.Extensions {
    using Exception = System.Exception;
  /// <summary>
  /// Type checks on TEnum happen at run time, because plain numeric types such as int also meet the
  /// constraint struct,IConvertible,IComparable,IFormattable. Most generic members throw
  /// ArgumentException with CErrTypeNoEnum for such types.
  /// </summary>
  public static class EnumExtensions {
    public const string CErrTypeNoEnum = "Given type must be an enumeration type!";
    public const string CErrTypeNoFlagsEnum = "Given type must be an [Flags] enumeration type!";
    /// <summary>
    /// Formatted with the offending value and a type name. {0:X} renders the 64-bit pattern in hex,
    /// so -129 from a signed range check prints as 0xFFFFFFFFFFFFFF7F=-129.
    /// </summary>
    public const string CErrFmtValOutsideRange = "The enum value 0x{0:X}={0} is outside the allowed range of the type '{1}'!";
    public const string CErrFmtConvertErr = "Unable to convert the value '{0}' to an enumeration of type '{1}'";
    /// <summary>
    /// Cache of GetValues results keyed by enum type; 50 is only the starting capacity. Entries are
    /// added and never removed, so a change made to a returned list shows up in later lookups of
    /// that type.
    /// </summary>
    private static Dictionary<Type,List<Enum>> _dictEnumValues = new Dictionary<Type,List<Enum>>(50);
    /// <summary>
    /// Holds one parsed input as a 64-bit number tied to an enum type. After construction exactly
    /// one of Signed and Unsigned is set, and the properties below derive the other views from it,
    /// masked to the width of the type that IntType reports.
    /// </summary>
    private class CEnumValue {
      public Type       EnumType  { get; private set; }
      public long?      Signed    { get; private set; }
      public ulong?     Unsigned  { get; private set; }
      public Type       IntType   { get { if(null==this.EnumType) { return(null); } return(this.EnumType.GetBaseType()); } }
      /// <summary>
      /// Boxes the stored number in the underlying integral type. Unsigned widths take the masked
      /// UInt64Value and signed widths the masked Int64Value, and the unchecked cast restores the
      /// sign. Example: Signed=-1 for an Int16 enum gives Int64Value 65535, which casts to short
      /// -1. Returns null when nothing is stored or the type code is not one of the eight integral
      /// codes; GetEnum treats that as failure.
      /// </summary>
      public object     IntValue  {
        get {
          if((null==Signed)&&(null==Unsigned)) { return(null); }
          Type eBase = this.IntType;
          if(null==eBase) {
            // Without a known base type the value is returned as a 64-bit number, using the
            // unsigned view when Unsigned is set.
            if(null!=Unsigned) { return(this.UInt64Value); }
            return(this.Int64Value);
          }
          object objRet = null;
          switch(Type.GetTypeCode(eBase)) {
            case TypeCode.Byte:
              objRet = unchecked((byte)this.UInt64Value);
              break;
            case TypeCode.SByte:
              objRet = unchecked((sbyte)this.Int64Value);
              break;
            case TypeCode.UInt16:
              objRet = unchecked((ushort)this.UInt64Value);
              break;
            case TypeCode.Int16:
              objRet = unchecked((short)this.Int64Value);
              break;
            case TypeCode.UInt32:
              objRet = unchecked((uint)this.UInt64Value);
              break;
            case TypeCode.Int32:
              objRet = unchecked((int)this.Int64Value);
              break;
            case TypeCode.UInt64:
              objRet = this.UInt64Value;
              break;
            case TypeCode.Int64:
              objRet = this.Int64Value;
              break;
          }
          return(objRet);
        }
      }
      /// <summary>
      /// Same bits as IntValue, but an unsigned base type is reinterpreted as the signed type of
      /// equal width: byte 200 becomes sbyte -56. Signed bases keep IntValue. Parse uses this view
      /// when the target enum is signed.
      /// </summary>
      public object SignedValue {
        get {
          object objRet = this.IntValue;
          Type   eBase  = this.IntType;
          if(null==eBase) { return(objRet); }
          switch(Type.GetTypeCode(eBase)) {
            case TypeCode.Byte:
              objRet = unchecked((sbyte)this.UInt64Value);
              break;
            case TypeCode.UInt16:
              objRet = unchecked((short)this.UInt64Value);
              break;
            case TypeCode.UInt32:
              objRet = unchecked((int)this.UInt64Value);
              break;
            case TypeCode.UInt64:
              objRet = unchecked((long)this.UInt64Value);
              break;
          }
          return(objRet);
        }
      }
      /// <summary>
      /// Mirror of SignedValue: a signed base type is reinterpreted as the unsigned type of equal
      /// width, so sbyte -1 becomes byte 255. Parse uses this view when the target enum is
      /// unsigned.
      /// </summary>
      public object UnsignedValue {
        get {
          object objRet = this.IntValue;
          Type   eBase  = this.IntType;
          if(null==eBase) { return(objRet); }
          switch(Type.GetTypeCode(eBase)) {
            case TypeCode.SByte:
              objRet = unchecked((byte)this.Int64Value);
              break;
            case TypeCode.Int16:
              objRet = unchecked((ushort)this.Int64Value);
              break;
            case TypeCode.Int32:
              objRet = unchecked((uint)this.Int64Value);
              break;
            case TypeCode.Int64:
              objRet = unchecked((ulong)this.Int64Value);
              break;
          }
          return(objRet);
        }
      }
      /// <summary>
      /// Stored number as a bit pattern masked to the enum's width; a negative Signed value is
      /// sign-extended first. Example: Signed=-1 on an Int32 enum gives 0xFFFFFFFF = 4294967295. On
      /// a 64-bit enum no mask applies and the value stays 18446744073709551615. Returns zero when
      /// nothing is stored.
      /// </summary>
      public ulong UInt64Value {
        get {
          ulong eVal;
          if((null==Signed)&&(null==Unsigned)) { return(0ul); }
          if(null!=Unsigned) {
            eVal = Unsigned.Value;
          } else {
            eVal = unchecked((ulong)Signed.Value);
          }
          Type eBase = this.IntType;
          if(null==eBase) { return(eVal); }
          switch(Type.GetTypeCode(eBase)) {
            case TypeCode.Byte:
            case TypeCode.SByte:
              eVal = eVal & 0xFF;
              break;
            case TypeCode.UInt16:
            case TypeCode.Int16:
              eVal = eVal & 0xFFFF;
              break;
            case TypeCode.UInt32:
            case TypeCode.Int32:
              eVal = eVal & 0xFFFFFFFF;
              break;
          }
          return(eVal);
        }
      }
      /// <summary>
      /// Signed counterpart of UInt64Value with the same mask, so narrow negative values come out
      /// positive: Signed=-1 on an Int16 enum gives 65535. The casts in IntValue turn that back
      /// into -1.
      /// </summary>
      public long Int64Value {
        get {
          long eVal;
          if((null==Signed)&&(null==Unsigned)) { return(0L); }
          if(null!=Unsigned) {
            eVal = unchecked((long)Unsigned.Value);
          } else {
            eVal = Signed.Value;
          }
          Type eBase = this.IntType;
          if(null==eBase) { return(eVal); }
          switch(Type.GetTypeCode(eBase)) {
            case TypeCode.Byte:
            case TypeCode.SByte:
              eVal = eVal & 0xFF;
              break;
            case TypeCode.UInt16:
            case TypeCode.Int16:
              eVal = eVal & 0xFFFF;
              break;
            case TypeCode.UInt32:
            case TypeCode.Int32:
              eVal = eVal & 0xFFFFFFFF;
              break;
          }
          return(eVal);
        }
      }
      /// <summary>
      /// Throws on a null value or type and on a non-enum type. Strings are tried in this order:
      /// "0x" prefix hex, "h" suffix hex, signed decimal, unsigned decimal, bare hex unless the
      /// string is a member name, and last a
      /// case-insensitive member name. A string that fits none ends in an ArgumentException
      /// carrying the original value.
      /// </summary>
      public CEnumValue(object value_, Type type_) {
        if(null==type_) { throw(new ArgumentNullException("type_")); }
        if(null==value_) { throw(new ArgumentNullException("value_")); }
        if(!type_.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"type_")); }
        // EnumType is set before any parsing because the bare-hex step and the name step below
        // read it.
        this.EnumType = type_;
        // GetBaseType decides the route. When it reports a signed or unsigned integral type, the
        // number is converted directly. IsSignedType and IsUnsignedType are compared with true, so
        // a null answer counts as no. Any other input, including a string, is parsed as text.
        Type eValueType = value_.GetType().GetBaseType();
        if((null!=eValueType)&&(eValueType.IsSignedType()==true)) {
          this.Signed   = Convert.ToInt64(value_);
          this.Unsigned = null;
        } else if((null!=eValueType)&&(eValueType.IsUnsignedType()==true)) {
          this.Signed   = null;
          this.Unsigned = Convert.ToUInt64(value_);
        } else {
          // string? wird in String umgewandelt.
          string sVal;
          // Non-string inputs go through ToString, so the text steps below apply to whatever that
          // method produces.
          if(eValueType==typeof(String)) {
            sVal = (String)value_;
          } else {
            sVal = value_.ToString();
          }
          sVal = sVal.Trim();
          // A fixed en-US culture keeps parsing independent of the current thread culture.
          CultureInfo dflCult  = new CultureInfo("en-US");
          bool        bConvted = false;
          // 0x0 hex, ..
          if(sVal.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) {
            ulong eUIntVal;
            if(UInt64.TryParse(sVal.Remove(0,2),NumberStyles.HexNumber,dflCult,out eUIntVal)==true) {
              this.Signed   = null;
              this.Unsigned = eUIntVal;
              bConvted      = true;
            }
          } // 0xh
          else if(sVal.EndsWith("h", StringComparison.OrdinalIgnoreCase)) {
            ulong eUIntVal;
            if(UInt64.TryParse(sVal.Remove(sVal.Length-1,1),NumberStyles.HexNumber,dflCult,out eUIntVal)) {
              this.Signed   = null;
              this.Unsigned = eUIntVal;
              bConvted      = true;
            }
          }
          if(bConvted==false) {
            // Zhal
            long eSIntVal;
            // Decimal text that fits a long goes to Signed, so "-5" gives Signed=-5.
            // NumberStyles.Integer allows surrounding white space and a leading sign.
            if(Int64.TryParse(sVal, NumberStyles.Integer, dflCult, out eSIntVal)==true) {
              this.Signed   = eSIntVal;
              this.Unsigned = null;
              bConvted      = true;
            } else {
              // Decimal values above Int64.MaxValue, up to 18446744073709551615, fall through to
              // this unsigned parse.
              ulong eUIntVal;
              if(UInt64.TryParse(sVal,NumberStyles.AllowTrailingWhite|NumberStyles.AllowLeadingWhite,dflCult,out eUIntVal)) {
                this.Signed   = null;
                this.Unsigned = eUIntVal;
                bConvted      = true;
              }
            }
          }
          //Hex
          if((bConvted==false)&&(!Enum.GetNames(this.EnumType).Any(sName => sName.Equals(sVal, StringComparison.OrdinalIgnoreCase)))) {
            ulong eUIntVal;
            if(UInt64.TryParse(sVal,NumberStyles.HexNumber,dflCult,out eUIntVal)==true) {
              this.Signed   = null;
              this.Unsigned = eUIntVal;
              bConvted      = true;
            }
          }
          // String
          if(bConvted==false) {
            // Last resort: Enum.Parse ignores case and, as the library does, also accepts
            // comma-separated names such as "Read, Write". The enum's signedness decides whether
            // Signed or Unsigned is filled.
            try {
              Enum   eEnum  = (Enum)Enum.Parse(this.EnumType, sVal, true);
              this.Signed   = eEnum.IsSignedType()==true ? (long?)(eEnum.ToInt64(0L)) : (long?)null;
              this.Unsigned = eEnum.IsSignedType()==false? (ulong?)(eEnum.ToUInt64(0ul)): (ulong?)null;
              bConvted      = true;
            } catch(ArgumentException eArgEx) {
              string sErrMsg = EnumExtensions.CErrFmtConvertErr;
              sErrMsg = String.Format(sErrMsg,value_,this.EnumType.GetFriendlyName());
              throw(new ArgumentException(sErrMsg,"value_",eArgEx));
            } catch(OverflowException eOverflowEx) {
              string sErrMsg = EnumExtensions.CErrFmtConvertErr;
              sErrMsg = String.Format(sErrMsg,value_,this.EnumType.GetFriendlyName());
              throw(new ArgumentException(sErrMsg,"value_",eOverflowEx));
            }
          }
        }
      }
      /// <summary>
      /// Produces a TEnum rather than an EnumType value, but the bit width still comes from
      /// EnumType, because the value views read IntType.
      /// </summary>
      public TEnum Parse<TEnum>() where TEnum : struct,IConvertible,IComparable,IFormattable {
        Type eTypeEnum = typeof(TEnum);
        if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
        return((TEnum)(object)this.Parse(eTypeEnum));
      }
      /// <summary>
      /// Turns the stored number into an enum of enumType_, or of EnumType when none is given.
      /// SignedValue or UnsignedValue is formatted as decimal text for Enum.Parse, which also
      /// accepts numbers that no member defines, so 99 yields an enum holding 99. The target's
      /// signedness picks the view, while the width comes from EnumType.
      /// </summary>
      public Enum Parse(Type enumType_=null) {
        if(null!=enumType_) {
          if(!enumType_.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"enumType_")); }
        } else {
          enumType_ = this.EnumType;
        }
        if(enumType_ == null) { return(null); }
        // The GetDefault value is returned in three cases: IntValue is null, the target is
        // reported as neither signed nor unsigned, or Enum.Parse throws, since the catch below
        // swallows every exception.
        object objRet = enumType_.GetDefault();
        if(this.IntValue==null) {
          return((Enum)objRet);
        }
        try {
          if(enumType_.IsUnsignedType()==true) {
            // nicht signed, und nicht 0 as default -> mit UInt konvertieren
            objRet = Enum.Parse(enumType_,(string)(this.UnsignedValue.ToString()));
          } else if(enumType_.IsSignedType()==true) {
            // signed -> mit Int konvertieren.
            objRet = Enum.Parse(enumType_,(string)(this.SignedValue.ToString()));
          }
        } catch {
          // unable to convert, nothing.
        }
        return((Enum)objRet);
      }
      /// <summary>
      /// Runs the non-generic GetEnum with a null default and copies its result only on success, so
      /// on failure eVal_ keeps defaultVal_.
      /// </summary>
      public bool GetEnum<TEnum>(out TEnum eVal_, TEnum defaultVal_, bool strict_) where TEnum : struct,IConvertible,IComparable,IFormattable {
        Type eTypeEnum = typeof(TEnum);
        if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
        eVal_ = defaultVal_;
        Enum   eRetVal;
        bool   bRet    = this.GetEnum(out eRetVal, eTypeEnum, null, strict_);
        if(bRet==true) {
          eVal_ = (TEnum)(object)eRetVal;
        }
        return(bRet);
      }
      /// <summary>
      /// Converts the stored bits to enumType_ by building a second CEnumValue from UInt64Value, so
      /// the target type's width applies. Without strict_, any numeric value succeeds, even one no
      /// member names. With strict_, a [Flags] target has bits outside its flag members cleared and
      /// still returns true. Other targets must equal a listed value, or the method returns
      /// defaultVal_ and false.
      /// </summary>
      public bool GetEnum(out Enum enumVal_, Type enumType_, Enum defaultVal_, bool strict_) {
        if(null==enumType_) { throw(new ArgumentNullException("enumType_")); }
        if(!enumType_.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"enumType_")); }
        enumVal_      = defaultVal_;
        bool bRetVal  = false;
        try {
          // IntValue is null when nothing usable is stored; the method then returns false with
          // defaultVal_.
          if(this.IntValue!=null) {
            //Either UInt or Int
            ulong eRet    = this.UInt64Value;
            // A ulong argument takes the constructor's unsigned route, and the new object's width
            // masks the value for enumType_.
            var   eCenRet = new CEnumValue(eRet, enumType_);
            enumVal_      = eCenRet.Parse();
            bRetVal       = true;
            // Example: flag members 1, 2 and 4 give an all-flags value of 7, so input 13 is masked
            // to 13 & 7 = 5 and returned as 1|4 with true. A non-flags enum with members 0, 1 and
            // 2, given 5, returns defaultVal_ and false.
            if(strict_==true) {
              if(enumType_.IsFlagsEnum()==true) {
                Enum eAllVal = EnumExtensions.GetAllFlags(enumType_);
                // If the target is reported as neither signed nor unsigned, the mask stays
                // UInt64.MaxValue and keeps every bit.
                ulong eMaxVal = UInt64.MaxValue;
                if(enumType_.IsUnsignedType()==true) {
                  eMaxVal = Convert.ToUInt64(eAllVal);
                } else if(enumType_.IsSignedType()==true) {
                  // unchecked keeps the bit pattern of a negative combination in a signed enum
                  // instead of failing.
                  eMaxVal = unchecked((ulong)Convert.ToInt64(eAllVal));
                }
                eRet    = eMaxVal & eRet;
                eCenRet = new CEnumValue(eRet, enumType_);
                enumVal_ = eCenRet.Parse();
              } else {
                // Membership uses Equals on boxed enums, which needs both the same enum type and
                // the same number.
                if(!enumType_.GetValues().Contains(enumVal_)) { enumVal_=defaultVal_; bRetVal=false; }
              }
            }
          }
        } catch {
          // Any exception, including one from GetAllFlags or Parse, ends as defaultVal_ and false.
          enumVal_  = defaultVal_;
          bRetVal   = false;
        }
        return(bRetVal);
      }
    }
    //This function can be used to retrieve friendly EnumDescription of given enum type value
    private static string GetDescrOrNameOrDefault(Enum enumVal_, bool getDescr_, bool descrFallbackToName_, bool expandFlagVals_) {
      // Null gives an empty string, and the final ?? keeps every other path non-null too.
      if(null==enumVal_) { return(String.Empty); }
      Type eType = enumVal_.GetType();
      string sRetVal = null;
      try {
        if(getDescr_==true) {
          DescriptionAttribute eAttr = null;
          // A DescriptionAttribute whose Description is null yields an empty string. That string
          // is non-null, so neither the name fallback nor flag expansion applies.
          eAttr = TypeConverterHelper.GetAttribute<DescriptionAttribute>(enumVal_, false);
          if(null!=eAttr) {
            sRetVal = eAttr.Description ?? String.Empty;
          } else if(descrFallbackToName_==true) {
            sRetVal = Enum.GetName(eType, enumVal_);
          }
        } else {
          sRetVal = Enum.GetName(eType, enumVal_);
        }
        // Enum.GetName returns null when the value has no member of its own, e.g. 3 in a flags
        // enum with members 1 and 2. The value is then split with GetFlags and the parts are
        // joined as "A | B". The recursive call passes false, so parts are not split again, and
        // parts with empty text are left out. This branch also runs when a description was
        // requested without fallback and none exists.
        if(null==sRetVal) {
          if((expandFlagVals_==true)&&(eType.IsFlagsEnum()==true)) {
            var eDescriptions = from eFlagVal in enumVal_.GetFlags() select EnumExtensions.GetDescrOrNameOrDefault(eFlagVal, getDescr_, descrFallbackToName_,false);
            foreach(string sDescr in eDescriptions) {
              if(false==String.IsNullOrEmpty(sDescr)) {
                if(String.IsNullOrEmpty(sRetVal)) {
                  sRetVal = sDescr;
                } else {
                  sRetVal += " | " + sDescr;
                }
              }
            }
          }
        }
      } catch {
        // Nothing
        sRetVal = null;
      }
      return(sRetVal ?? String.Empty);
    }
    private static string GetDescrOrNameOrDefault(Type enumType_, object value_, bool getDescr_, bool descrFallbackToName_, bool expandFlagVals_) {
      // Null arguments or a non-enum type give an empty string instead of an exception.
      if((null==enumType_)||(null==value_)) { return(String.Empty); }
      if(!enumType_.IsEnumType()) { return(String.Empty); }
      object objVal = value_;
      // Integral inputs become decimal text so Enum.Parse reads them as numbers. Enum values and
      // strings go through Convert.ToString, so an enum of another type is matched by its name,
      // case-sensitively, in enumType_.
      if((value_ is sbyte)||(value_ is byte)||(value_ is short)||(value_ is ushort)||(value_ is int)||(value_ is uint)||(value_ is long)||(value_ is ulong)) {
        objVal = value_.ToString();
      } // else case -> Enumtype, string, ..
      Enum eEnumVal = null;
      try {
        // Text that matches nothing makes Enum.Parse throw, and the catch turns that into an empty
        // result.
        eEnumVal = Enum.Parse(enumType_, Convert.ToString(objVal)) as Enum;
      } catch {
        // Nothing
        eEnumVal = null;
      }
      string sRetVal = null;
      if(null!=eEnumVal) {
        sRetVal = EnumExtensions.GetDescrOrNameOrDefault(eEnumVal, getDescr_, descrFallbackToName_,expandFlagVals_);
      }
      return(sRetVal ?? String.Empty);
    }
    /// <summary>
    /// Returns the plain name with optional flag expansion and no description lookup.
    /// </summary>
    public static string GetEnumName<TEnum>(this TEnum eVal_, bool expandFlagVals_=true) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eType = typeof(TEnum);
      if(!eType.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      return(EnumExtensions.GetDescrOrNameOrDefault(eVal_ as Enum, false, false, expandFlagVals_));
    }
    public static string GetName<TEnum>(this TEnum eVal_, bool expandFlagVals_=true) where TEnum : struct,IConvertible,IComparable,IFormattable {
      return(eVal_.GetEnumName(expandFlagVals_));
    }
    /// <summary>
    /// Extension on any object, with TEnum given explicitly. There is no enum check here; a
    /// non-enum TEnum just yields an empty string through the private overload.
    /// </summary>
    public static string GetEnumName<TEnum>(this object value_, bool expandFlagVals_=true) where TEnum : struct,IConvertible,IComparable,IFormattable  {
      Type eType = typeof(TEnum);
      return(EnumExtensions.GetDescrOrNameOrDefault(eType, value_, false, false, expandFlagVals_));
    }
    public static string GetEnumName(this Enum enumVal_, bool expandFlagVals_=true) {
      return(EnumExtensions.GetDescrOrNameOrDefault(enumVal_, false, false, expandFlagVals_));
    }
    public static string GetName(this Enum enumVal_, bool expandFlagVals_=true) {
      return(enumVal_.GetEnumName(expandFlagVals_));
    }
    /// <summary>
    /// System.Type has an instance method GetEnumName(object), so a call with only a value argument
    /// binds to that method. This extension is used only when expandFlagVals_ is passed as well.
    /// </summary>
    public static string GetEnumName(this Type enumType_, object value_, bool expandFlagVals_=true) {
      return(EnumExtensions.GetDescrOrNameOrDefault(enumType_, value_, false, false, expandFlagVals_));
    }
    //This function can be used to retrieve friendly EnumDescription of given enum type value
    public static string GetEnumDescription<TEnum>(this TEnum eVal_, bool fallbackToName_=true, bool expandFlagVals_=true) where TEnum : struct,IConvertible,IComparable,IFormattable {
      // Returns the member's description, falling back to its name when fallbackToName_ is set;
      // combined flag values are expanded part by part.
      Type eType = typeof(TEnum);
      if(!eType.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      return(EnumExtensions.GetDescrOrNameOrDefault(eVal_ as Enum, true, fallbackToName_, expandFlagVals_));
    }
    public static string GetEnumDescription(this Enum enumVal_, bool fallbackToName_=true, bool expandFlagVals_=true) {
      return(EnumExtensions.GetDescrOrNameOrDefault(enumVal_, true, fallbackToName_, expandFlagVals_));
    }
    public static string GetEnumDescription(this Type enumType_, object value_, bool fallbackToName_=true, bool expandFlagVals_=true) {
      return(EnumExtensions.GetDescrOrNameOrDefault(enumType_, value_, true, fallbackToName_, expandFlagVals_));
    }
    /// <summary>
    /// Splits a value into defined members, including members that combine several bits. With
    /// None=0, A=1, B=2, AB=3 and C=4, the value 7 yields AB and C. A value with a bit that no
    /// member covers yields an empty sequence.
    /// </summary>
    public static IEnumerable<TEnum> GetFlags<TEnum>(this TEnum eVals_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      if(!IsFlagsEnum(eTypeEnum)) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
      TEnum[] eVals = EnumExtensions.GetValues<TEnum>().ToArray();
      return(EnumExtensions.GetFlags<TEnum>(eVals_, eVals));
    }
    public static IEnumerable<Enum> GetFlags(this Enum enumVals_) {
      // GetType runs on the argument first, so null throws NullReferenceException before the flags
      // check.
      Type eEnumType = enumVals_.GetType();
      if(!eEnumType.IsFlagsEnum()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum, "enumVals_")); }
      Enum[]  eVals = EnumExtensions.GetValues(eEnumType).ToArray();
      return(EnumExtensions.GetFlags(enumVals_, eVals));
    }
    /// <summary>
    /// ORs the 64-bit patterns, so an empty sequence gives 0. A negative member of a signed enum
    /// contributes sign-extended high bits, which the conversion masks back to the enum's width.
    /// The result is built non-strictly, so combinations that no member names are kept.
    /// </summary>
    public static TEnum CombineFlags<TEnum>(this IEnumerable<TEnum> eFlagVals_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      if(!eTypeEnum.IsFlagsEnum()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
      if(null==eFlagVals_) { return(default(TEnum)); }
      ulong eCombinedVal = 0;
      foreach(TEnum eFlag in eFlagVals_) {
        var eUIntVal = eFlag.ToUInt64(0ul);
        eCombinedVal |= eUIntVal;
      }
      TEnum eRetVal;
      if(!eCombinedVal.GetEnumValue<TEnum>(out eRetVal, default(TEnum), false)) {
        eRetVal = default(TEnum);
      }
      return(eRetVal);
    }
    /// <summary>
    /// The enum type is taken from the first non-null element and checked for [Flags] there; null
    /// elements are skipped. An empty or all-null sequence gives null.
    /// </summary>
    public static Enum CombineFlags(this IEnumerable<Enum> enumFlagVals_) {
      if(null==enumFlagVals_) { return(null); }
      Type eEnumType = null;
      ulong eCombinedVal = 0;
      foreach(Enum eFlagVal in enumFlagVals_) {
        if(eFlagVal==null) { continue; }
        if(null==eEnumType) {
          eEnumType = eFlagVal.GetType();
          if(!eEnumType.IsFlagsEnum()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
        }
        ulong eUIntVal = eFlagVal.ToUInt64(0ul);
        eCombinedVal  |= eUIntVal;
      }
      Enum eRetVal = null;
      if(eEnumType!=null) {
        if(!eCombinedVal.GetEnumValue(out eRetVal,eEnumType,null,false)) {
          eRetVal = null;
        }
      }
      return(eRetVal);
    }
    /// <summary>
    /// Unlike GetFlags, splits only against single-bit members, plus zero and very large values
    /// (see GetFlagValues). With A=1, B=2, AB=3 and C=4, the value 7 yields A, B and C.
    /// </summary>
    public static IEnumerable<TEnum> GetIndividualFlags<TEnum>(this TEnum eVals_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      if(!IsFlagsEnum(eTypeEnum)) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
      TEnum[] eVals = EnumExtensions.GetFlagValues<TEnum>().ToArray();
      return(EnumExtensions.GetFlags<TEnum>(eVals_,eVals));
    }
    public static IEnumerable<Enum> GetIndividualFlags(this Enum enumVals_) {
      Type eEnumType = enumVals_.GetType();
      if(!eEnumType.IsFlagsEnum()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum, "enumVals_")); }
      Enum[] eVals = EnumExtensions.GetFlagValues(eEnumType).ToArray();
      return(EnumExtensions.GetFlags(enumVals_,eVals));
    }
    /// <summary>
    /// Returns every flag member of TEnum combined: members 1, 2, 4 and 16 give 23.
    /// </summary>
    public static TEnum GetAllFlags<TEnum>() where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      if(!IsFlagsEnum(eTypeEnum)) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
      return((TEnum)(object)EnumExtensions.GetAllFlags(eTypeEnum));
    }
    /// <summary>
    /// Does not itself require [Flags]. It ORs the members that GetFlagValues keeps, so members 1,
    /// 2, 3 and 8 give 1|2|8 = 11, because 3 is not a single bit.
    /// </summary>
    public static Enum GetAllFlags(Type enumType_) {
      if(enumType_==null) { throw(new ArgumentNullException("enumType_")); }
      if(!enumType_.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum, "enumType_")); }
      ulong eVal = 0;
      foreach(Enum eFlag in EnumExtensions.GetFlagValues(enumType_)) {
        eVal |= eFlag.ToUInt64(0ul);
      }
      Enum eRetVal;
      // Unsigned enums take the ulong directly; signed enums are given the bits as long, so
      // sign-extended patterns map back to negative values.
      if(true==enumType_.IsUnsignedType()) {
        eRetVal = (Enum)Enum.ToObject(enumType_,eVal);
      } else {
        try {
          eRetVal = (Enum)Enum.ToObject(enumType_, (long)eVal);
        } catch(Exception eEx) {
          string sErrMsg = String.Format(EnumExtensions.CErrFmtConvertErr, eVal, enumType_.GetFriendlyName());
          throw(new ArgumentException(sErrMsg, "enumType_", eEx));
        }
      }
      return(eRetVal);
    }
    /// <summary>
    /// True when every bit of eFlagVal_ is also set in eVals_. The value 5 contains 4 but not 6,
    /// and a zero flag is contained in anything.
    /// </summary>
    public static bool IsFlagSet<TEnum>(this TEnum eVals_, TEnum eFlagVal_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      if(!IsFlagsEnum(eTypeEnum)) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
      return(((Enum)(object)eVals_).ContainsAll(eFlagVal_));
    }
    /// <summary>
    /// Compares 64-bit patterns only, so the two values need not share an enum type; a signed value
    /// is sign-extended before the AND.
    /// </summary>
    public static bool ContainsAll<TEnum>(this Enum enumFlagsVal1_, TEnum eFlagsVal2_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      ulong eUIntVal1 = enumFlagsVal1_.ToUInt64(0ul);
      ulong eUIntVal2 = eFlagsVal2_.ToUInt64(0ul);
      ulong eAndVal   = eUIntVal1 & eUIntVal2;
      return(eAndVal==eUIntVal2);
    }
    public static bool ContainsNotAll<TEnum>(this Enum enumFlagsVal1_, TEnum eFlagsVal2_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      return(!enumFlagsVal1_.ContainsAll(eFlagsVal2_));
    }
    /// <summary>
    /// ORs the bits of both values and returns them as TEnum, non-strictly, so 1 plus 4 gives 5
    /// even if no member is 5. The type of enumVal_ and TEnum must both be [Flags] types, but they
    /// may differ.
    /// </summary>
    public static TEnum AddFlag<TEnum>(this Enum enumVal_, TEnum eFlags2Add_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      if(!IsFlagsEnum(eTypeEnum)) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
      Type eTypeBase = enumVal_.GetType();
      if(!eTypeBase.IsFlagsEnum()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum,"enumVal_")); }
      ulong eUIntVal1  = enumVal_.ToUInt64(0ul);
      ulong eUIntVal2  = eFlags2Add_.ToUInt64(0ul);
      eUIntVal1       |= eUIntVal2;
      TEnum eRetVal    = eUIntVal1.GetEnumValue<TEnum>(default(TEnum), false);
      return(eRetVal);
    }
    /// <summary>
    /// Clears the bits of eFlags2Remove_, so 7 minus 2 gives 5. Removing bits that are not set
    /// leaves the value unchanged.
    /// </summary>
    public static TEnum RemoveFlag<TEnum>(this Enum enumVal_, TEnum eFlags2Remove_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      if(!IsFlagsEnum(eTypeEnum)) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum)); }
      Type eTypeBase = enumVal_.GetType();
      if(!eTypeBase.IsFlagsEnum()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoFlagsEnum,"enumVal_")); }
      ulong eUIntVal1  = enumVal_.ToUInt64(0ul);
      ulong eUIntVal2  = eFlags2Remove_.ToUInt64(0ul);
      eUIntVal1       &= ~eUIntVal2;
      TEnum eRetVal    = eUIntVal1.GetEnumValue<TEnum>(default(TEnum), false);
      return(eRetVal);
    }
    /// <summary>
    /// strict_ defaults to true. Null values, and strings that fit none of the constructor's parse
    /// steps, throw from the constructor instead of returning false.
    /// </summary>
    public static bool GetEnumValue<TEnum>(this object value_, out TEnum eVal_, TEnum defaultVal_=default(TEnum), bool strict_=true) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"eVal_")); }
      var eConv  = new EnumExtensions.CEnumValue(value_, eTypeEnum);
      return(eConv.GetEnum(out eVal_, defaultVal_, strict_));
    }
    /// <summary>
    /// Same conversion, but returns defaultVal_ when GetEnum fails; the constructor exceptions
    /// still apply.
    /// </summary>
    public static TEnum GetEnumValue<TEnum>(this object value_, TEnum defaultVal_=default(TEnum), bool strict_=true) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      var eConv  = new EnumExtensions.CEnumValue(value_, eTypeEnum);
      TEnum eEnum;
      eConv.GetEnum(out eEnum, defaultVal_, strict_);
      return(eEnum);
    }
    /// <summary>
    /// Null arguments are checked up front; the enum check happens in the CEnumValue constructor.
    /// </summary>
    public static bool GetEnumValue(this object value_, out Enum enumVal_, Type enumType_, Enum defaultVal_=null, bool strict_=true) {
      if(null==value_)    { throw(new ArgumentNullException("value_")); }
      if(null==enumType_) { throw(new ArgumentNullException("enumType_")); }
      var eConv = new EnumExtensions.CEnumValue(value_,enumType_);
      return(eConv.GetEnum(out enumVal_, enumType_, defaultVal_, strict_));
    }
    /// <summary>
    /// The success flag is ignored: the result is defaultVal_, null unless given, whenever the
    /// conversion fails.
    /// </summary>
    public static Enum ToEnumValue(this object value_, Type enumType_, Enum defaultVal_=null, bool strict_=true) {
      Enum enumVal;
      value_.GetEnumValue(out enumVal, enumType_, defaultVal_,strict_);
      return(enumVal);
    }
    /// <summary>
    /// Reads the enum's number boxed in the integral type that IntType reports for TEnum. Returns
    /// false when no integral value can be formed.
    /// </summary>
    public static bool GetIntValue<TEnum>(this TEnum eVal_, out object objIntVal_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      return((eVal_ as Enum).GetIntValue(out objIntVal_, eTypeEnum));
    }
    public static object GetIntValue<TEnum>(this TEnum eVal_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      object objIntVal_;
      eVal_.GetIntValue(out objIntVal_);
      return(objIntVal_);
    }
    public static bool GetIntValue(this Enum enumVal_, out object objIntVal_,Type enumType_) {
      // enumType_ sets the width. The constructor throws for a null enumVal_ or enumType_, and for
      // a non-enum type.
      var eConv = new EnumExtensions.CEnumValue(enumVal_,enumType_);
      objIntVal_ = eConv.IntValue;
      if(null!=objIntVal_) { return(true); }
      return(false);
    }
    public static object GetIntValue(this Enum enumVal_, Type enumType_) {
      object objIntVal_;
      enumVal_.GetIntValue(out objIntVal_, enumType_);
      return(objIntVal_);
    }
    /// <summary>
    /// Trims the text, then searches the cached member list in order, ignoring case; the first
    /// match wins. Only a single member name matches, not a number or a comma-separated list. Null
    /// or empty input returns false with default(TEnum).
    /// </summary>
    public static bool GetEnumValueByName<TEnum>(this string name_, out TEnum eVal_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      eVal_ = default(TEnum);
      if(String.IsNullOrEmpty(name_)) { return(false); }
      name_   = name_.Trim();
      bool bRetVal = false;
      // lame case -> loop throug
      foreach(TEnum eTest in EnumExtensions.GetValues<TEnum>()) {
        // This binds to System.Type's own GetEnumName(object), because C# prefers an applicable
        // instance method over the extension in this file.
        string sTestName = eTypeEnum.GetEnumName(eTest);
        if((null!=sTestName)&&(sTestName.Equals(name_,StringComparison.OrdinalIgnoreCase)==true)) {
          bRetVal = true;
          eVal_   = eTest;
          break;
        }
      }
      return(bRetVal);
    }
    /// <summary>
    /// Non-generic form; enumVal_ stays null when nothing matches.
    /// </summary>
    public static bool GetEnumValueByName(this string name_, out Enum enumVal_, Type enumType_) {
      if(null==enumType_) { throw(new ArgumentNullException("enumType_")); }
      if(!enumType_.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      enumVal_ = null;
      if(String.IsNullOrEmpty(name_)) { return(false); }
      name_     = name_.Trim();
      bool bRetVal = false;
      // lame case -> loop throug
      foreach(Enum eTest in EnumExtensions.GetValues(enumType_)) {
        string sTestName = enumType_.GetEnumName(eTest);
        if((null!=sTestName)&&(sTestName.Equals(name_,StringComparison.OrdinalIgnoreCase)==true)) {
          bRetVal   = true;
          enumVal_  = eTest;
          break;
        }
      }
      return(bRetVal);
    }
    /// <summary>
    /// Returns a new list cast from the cached one, so callers can change it without touching the
    /// cache.
    /// </summary>
    public static List<TEnum> GetValues<TEnum>() where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      var eEnums = EnumExtensions.GetValues(eTypeEnum).Cast<TEnum>().ToList();
      return(eEnums);
    }
    /// <summary>
    /// Null throws; otherwise returns the cached list for the value's type itself, not a copy.
    /// </summary>
    public static List<Enum> GetValues(this Enum enumVal_) {
      if(null==enumVal_)    { throw(new ArgumentNullException("enumVal_")); }
      Type eTypeEnum = enumVal_.GetType();
      return(EnumExtensions.GetValues(eTypeEnum));
    }
    /// <summary>
    /// Values are cached per type in a static dictionary, sorted by the order attribute and then by
    /// number. The dictionary is read and written under a lock, and callers share the cached
    /// list instance.
    /// </summary>
    public static List<Enum> GetValues(this Type enumType_) {
      if(null==enumType_)               { throw(new ArgumentNullException("enumType_")); }
      if(!enumType_.IsEnumType()) {throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"enumType_"));}
      List<Enum> listEnumValues;
      lock(_dictEnumValues) {
        if(!_dictEnumValues.TryGetValue(enumType_, out listEnumValues)) {
          // Members without an EnumOrderAttribute get order -1 and come before members with a
          // non-negative order. Ties then sort by the ulong view, where negative values of signed
          // enums become large and land last. Example: int members -1, 0 and 1 without attributes
          // come out as 0, 1, -1.
          listEnumValues = EnumExtensions.SortByNumber(Enum.GetValues(enumType_).Cast<Enum>(),true);
          // Computing and adding inside the lock stops two threads from adding the same key, which
          // Dictionary.Add would reject with an exception.
          _dictEnumValues.Add(enumType_,listEnumValues);
        }
      }
      return(listEnumValues);
    }
    /// <summary>
    /// Strict check through GetEnum. For a [Flags] type the strict path masks instead of rejecting,
    /// so it returns true whatever bits are set; other types must match a listed member.
    /// </summary>
    public static bool DoesEnumValueExist<TEnum>(this TEnum eVal_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"eVal_")); }
      var eConv  = new EnumExtensions.CEnumValue(eVal_,eTypeEnum);
      TEnum eEnum;
      return(eConv.GetEnum(out eEnum, default(TEnum), true));
    }
    /// <summary>
    /// Same test for an arbitrary value; null or unparsable text throws from the constructor
    /// instead of returning false.
    /// </summary>
    public static bool DoesEnumValueExist<TEnum>(object value_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      var eConv  = new EnumExtensions.CEnumValue(value_, eTypeEnum);
      TEnum eEnum;
      return(eConv.GetEnum(out eEnum, default(TEnum), true));
    }
    /// <summary>
    /// A non-enum type gives false here instead of an exception.
    /// </summary>
    public static bool DoesEnumValueExist(this Type enumType_, object value_) {
      if(!enumType_.IsEnumType()) { return(false); }
      var eConv = new EnumExtensions.CEnumValue(value_,enumType_);
      Enum  eEnum;
      return(eConv.GetEnum(out eEnum, enumType_, null, true));
    }
    public static bool DoesEnumValueExist(this object value_, Type enumType_) {
      // There is no type pre-check, so a non-enum type throws ArgumentException from the
      // constructor.
      var eConv = new EnumExtensions.CEnumValue(value_,enumType_);
      Enum  eEnum;
      return(eConv.GetEnum(out eEnum, enumType_, null, true));
    }
    public static bool IsFlagsEnum<TEnum>() where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      return(IsFlagsEnum(eTypeEnum));
    }
    public static bool IsFlagsEnum(this Enum enumVal_) {
      if(null==enumVal_)    { throw(new ArgumentNullException("enumVal_")); }
      Type eTypeEnum = enumVal_.GetType();
      return(eTypeEnum.IsFlagsEnum());
    }
    public static bool IsFlagsEnum(this Type enumType_) {
      if(null==enumType_)  { throw(new ArgumentNullException("enumType_")); }
      if(!enumType_.IsEnumType()) {throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"enumType_"));}
      // Looks for [Flags] on the type itself, without inheritance.
      return(enumType_.IsDefined(typeof(FlagsAttribute), false));
    }
    public static bool IsSignedType(this Enum enumVal_) {
      if(null==enumVal_)    { throw(new ArgumentNullException("enumVal_")); }
      Type eType = enumVal_.GetType();
      // A null answer from IsSignedType means the type could not be classified, and this method
      // throws ArgumentException for it.
      bool? bAnswer = eType.IsSignedType();
      if(bAnswer==null) {
        throw(new ArgumentException("enumVal_"));
      }
      return(bAnswer.Value);
    }
    public static bool IsUnsignedType(this Enum enumVal_) {
      if(null==enumVal_)    { throw(new ArgumentNullException("enumVal_")); }
      Type eType = enumVal_.GetType();
      // Same rule as IsSignedType, for the unsigned question.
      bool? bAnswer = eType.IsUnsignedType();
      if(bAnswer==null) {
        throw(new ArgumentException("enumVal_"));
      }
      return(bAnswer.Value);
    }
    public static List<TEnum> SortByNumber<TEnum>(this IEnumerable<TEnum> eVals_, bool useEnumOrderAttr_=true) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      // Null input gives an empty list; the non-generic overload does the sorting and the result
      // is cast back.
      if(null==eVals_) { return(new List<TEnum>(0)); }
      IEnumerable<Enum> eSortedVals = EnumExtensions.SortByNumber(eVals_.Cast<Enum>(),useEnumOrderAttr_);
      return(eSortedVals.Cast<TEnum>().ToList());
    }
    public static List<Enum> SortByNumber(this IEnumerable<Enum> enumVals_, bool useEnumOrderAttr_ = true) {
      if(null==enumVals_) { return(new List<Enum>(0)); }
      IOrderedEnumerable<Enum> eOrderedEnum;
      if(useEnumOrderAttr_==true) {
        // LINQ's OrderBy is stable, so values with equal keys, such as two aliases of one number,
        // keep their input order.
        eOrderedEnum = enumVals_.OrderBy((Enum enumVal_) => enumVal_.GetAttrOrderValue()).ThenBy(enumVal_ => enumVal_.ToUInt64(0ul));
      } else {
        eOrderedEnum= enumVals_.OrderBy((enumVal_) => enumVal_.ToUInt64(0ul));
      }
      return(eOrderedEnum.ToList());
    }
    public static TAttr GetAttribute<TAttr>(this Type enumType_, object value_, bool onlyDirectType_=false) where TAttr : Attribute {
      if(null==enumType_)           { return(null); }
      if(!enumType_.IsEnumType())   { return(null); }
      TAttr eAttr = null;
      // With a null value, the attribute is read from the enum type itself. Otherwise the value is
      // matched case-sensitively, as in GetDescrOrNameOrDefault, and the member's attribute is
      // returned. Non-enum types, unmatched values and failures give null.
      if(value_==null) {
        eAttr = TypeExtensions.GetAttribute<TAttr>(enumType_, onlyDirectType_);
      } else {
        var eComp = value_;
        if(eComp is sbyte || eComp is byte || eComp is short || eComp is ushort || eComp is int || eComp is uint || eComp is long || eComp is ulong) {
          eComp = eComp.ToString();
        }
        try {
          Enum eVal = (Enum.Parse(enumType_, Convert.ToString(eComp)) as Enum);
          if(null!=eVal) {
            eAttr = eVal.GetEnumAttribute<TAttr>(onlyDirectType_);
          }
        } catch {
          eAttr = null;
        }
      }
      return(eAttr);
    }
    public static TAttr GetEnumAttribute<TAttr>(this Enum enumVal_, bool onlyDirectType_=false) where TAttr : Attribute {
      // GetType runs before the try, so a null enumVal_ throws. Members are looked up by ToString,
      // so a value with no member of its own prints as a number or a comma list, finds no member
      // and gives null. onlyDirectType_ is passed inverted as the inherit flag.
      Type eType = enumVal_.GetType();
      TAttr eAttr = null;
      MemberInfo[] eMemberInfo;
      try {
        eMemberInfo = eType.GetMember(enumVal_.ToString());
      } catch {
        eMemberInfo = null;
      }
      if((null!=eMemberInfo)&&(eMemberInfo.Length>0)) {
        Type eAttrType = typeof(TAttr);
        try {
          eAttr = eMemberInfo[0].GetCustomAttribute(eAttrType, !onlyDirectType_) as TAttr;
        } catch {
          eAttr = null;
        }
      }
      return(eAttr);
    }
    public static string GetAttrDescription(this Enum enumVal_) {
      var eAttr = TypeConverterHelper.GetAttribute<DescriptionAttribute>(enumVal_, false);
      // Falls back to ToString, so combined flags read "A, B" and undefined values read as
      // numbers. A DescriptionAttribute holding null returns null.
      return((eAttr==null) ? enumVal_.ToString() : eAttr.Description);
    }
    public static int GetAttrOrderValue(this Enum enumVal_) {
      var eAttr = TypeConverterHelper.GetAttribute<EnumOrderAttribute>(enumVal_, false);
      // -1 marks a member without EnumOrderAttribute; SortByNumber relies on it to place such
      // members before those with a non-negative order.
      int iRetVal = -1;
      if(eAttr!=null) {
        iRetVal = eAttr.Order;
      }
      return(iRetVal);
    }
    public static TEnum ConvertTo<TEnum>(this Enum enumVal_, TEnum eDefaultValue_=default(TEnum)) where TEnum : struct,IConvertible,IComparable,IFormattable {
      TEnum eRet;
      // Maps between enum types by text. The source's ToString is parsed case-insensitively into
      // TEnum, so members match by name, combined flags as a comma list, and undefined values by
      // their number. Text that does not parse gives eDefaultValue_.
      bool bOk = Enum.TryParse<TEnum>(enumVal_.ToString(), true, out eRet);
      if(!bOk) { eRet = eDefaultValue_; }
      return(eRet);
    }
    public static bool ToUInt64<TEnum>(this TEnum eVal_, out ulong ui64Val_, ulong defaultVal_=0ul) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToUInt64(out ui64Val_, defaultVal_));
    }
    public static bool ToUInt64(this Enum enumVal_, out ulong ui64Val_, ulong defaultVal_=0ul) {
      // Signed underlying types are sign-extended, so an int-based -1 gives 18446744073709551615;
      // unsigned types are widened. defaultVal_ is used only for null, and the method then returns
      // false.
      ui64Val_ = defaultVal_;
      if((null==enumVal_) || (enumVal_.Equals(null)==true)) { return(false); }
      var eUnderlyingType = enumVal_.GetUnderlyingType();
      if(eUnderlyingType.IsUnsignedType()==true) {
        ui64Val_ = Convert.ToUInt64(enumVal_);
      } else {
        var eSignedVal = Convert.ToInt64(enumVal_);
        ui64Val_ = unchecked ((ulong)eSignedVal);
      }
      return(true);
    }
    public static ulong ToUInt64<TEnum>(this TEnum eVal_, ulong defaultVal_=0ul) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToUInt64(defaultVal_));
    }
    public static ulong ToUInt64(this Enum enumVal_, ulong defaultVal_=0ul) {
      // Null gives defaultVal_; otherwise this is the same conversion without the success flag.
      if((null==enumVal_) || (enumVal_.Equals(null)==true)) { return(defaultVal_); }
      ulong ui64Val;
      enumVal_.ToUInt64(out ui64Val, defaultVal_);
      return(ui64Val);
    }
    public static bool ToInt64<TEnum>(this TEnum eVal_, out long i64Val_, long defaultVal_=0L) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToInt64(out i64Val_, defaultVal_));
    }
    public static bool ToInt64(this Enum enumVal_, out long i64Val_, long defaultVal_=0L) {
      ulong ui64Val;
      // Reinterprets the ulong view as long, so signed values come back unchanged and a
      // ulong-based 18446744073709551615 gives -1. The default goes through the same
      // reinterpretation.
      bool bRet = enumVal_.ToUInt64(out ui64Val, unchecked((ulong)defaultVal_));
      i64Val_ = unchecked((long)ui64Val);
      return(bRet);
    }
    public static long ToInt64<TEnum>(this TEnum eVal_, long defaultVal_=0L) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToInt64(defaultVal_));
    }
    public static long ToInt64(this Enum enumVal_, long defaultVal_=0L) {
      ulong ui64Val = enumVal_.ToUInt64(unchecked((ulong)defaultVal_));
      return(unchecked((long)ui64Val));
    }
    public static bool ToUInt32<TEnum>(this TEnum eVal_, out uint ui32Val_, bool ignoreOverflow_=true, uint defaultVal_=0u) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToUInt32(out ui32Val_, ignoreOverflow_, defaultVal_));
    }
    public static bool ToUInt32(this Enum enumVal_, out uint ui32Val_, bool ignoreOverflow_=true, uint defaultVal_=0u) {
      ui32Val_ = defaultVal_;
      if(null==enumVal_) { return(false); }
      // The range check uses the ulong view, so a negative signed value such as -1 counts as
      // 18446744073709551615. It throws OverflowException when ignoreOverflow_ is false; when it
      // is true, the low 32 bits are kept, giving 4294967295.
      ulong ui64Val = enumVal_.ToUInt64(defaultVal_);
      if((ignoreOverflow_==false)&&(ui64Val > unchecked((ulong)UInt32.MaxValue)) ) {
        string sErrMsg = EnumExtensions.CErrFmtValOutsideRange;
        sErrMsg = String.Format(sErrMsg,ui64Val,typeof(UInt32).GetFriendlyName());
        throw(new OverflowException(sErrMsg));
      }
      ui32Val_ = unchecked((uint)(ui64Val & (ulong)UInt32.MaxValue));
      return(true);
    }
    public static uint ToUInt32<TEnum>(this TEnum eVal_, bool ignoreOverflow_=true, uint defaultVal_=0u) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToUInt32(ignoreOverflow_, defaultVal_));
    }
    public static uint ToUInt32(this Enum enumVal_, bool ignoreOverflow_=true, uint defaultVal_=0u) {
      // Null gives defaultVal_. Otherwise the result comes from the out overload, which can throw
      // when overflow is checked.
      if(null==enumVal_) { return(defaultVal_); }
      uint ui32Val;
      enumVal_.ToUInt32(out ui32Val, ignoreOverflow_, defaultVal_);
      return(ui32Val);
    }
    public static bool ToInt32<TEnum>(this TEnum eVal_, out int i32Val_, bool ignoreOverflow_=true, int defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToInt32(out i32Val_, ignoreOverflow_, defaultVal_));
    }
    /// <summary>
    /// The range check accepts Int32's own range; with overflow ignored, values outside it keep
    /// their low 32 bits: 4294967295 gives -1.
    /// </summary>
    public static bool ToInt32(this Enum enumVal_, out int i32Val_, bool ignoreOverflow_=true, int defaultVal_=0) {
      i32Val_ = defaultVal_;
      if(null==enumVal_) { return(false); }
      // ToInt64 reinterprets a ulong-based 18446744073709551615 as -1, which passes the range
      // check.
      long i64Val = enumVal_.ToInt64(defaultVal_);
      if((ignoreOverflow_==false)&&((i64Val < unchecked((long)Int32.MinValue))||(i64Val > unchecked((long)Int32.MaxValue))) ) {
        string sErrMsg = EnumExtensions.CErrFmtValOutsideRange;
        sErrMsg = String.Format(sErrMsg,i64Val,typeof(Int32).GetFriendlyName());
        throw(new OverflowException(sErrMsg));
      }
      i32Val_ = unchecked((int)(i64Val & (long)UInt32.MaxValue));
      return(true);
    }
    public static int ToInt32<TEnum>(this TEnum eVal_, bool ignoreOverflow_=true, int defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToInt32(ignoreOverflow_, defaultVal_));
    }
    public static int ToInt32(this Enum enumVal_, bool ignoreOverflow_=true, int defaultVal_=0) {
      if(null==enumVal_) { return(defaultVal_); }
      int i32Val;
      enumVal_.ToInt32(out i32Val, ignoreOverflow_, defaultVal_);
      return(i32Val);
    }
    public static bool ToUInt16<TEnum>(this TEnum eVal_, out ushort ui16Val_, bool ignoreOverflow_=true, ushort defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToUInt16(out ui16Val_, ignoreOverflow_, defaultVal_));
    }
    public static bool ToUInt16(this Enum enumVal_, out ushort ui16Val_, bool ignoreOverflow_=true, ushort defaultVal_=0) {
      ui16Val_ = defaultVal_;
      if(null==enumVal_) { return(false); }
      // Same scheme as ToUInt32 at 16 bits: 65536 throws when overflow is checked and gives 0 when
      // it is ignored.
      ulong ui64Val = enumVal_.ToUInt64(defaultVal_);
      if((ignoreOverflow_==false)&&(ui64Val > unchecked((ulong)UInt16.MaxValue)) ) {
        string sErrMsg = EnumExtensions.CErrFmtValOutsideRange;
        sErrMsg = String.Format(sErrMsg,ui64Val,typeof(UInt16).GetFriendlyName());
        throw(new OverflowException(sErrMsg));
      }
      ui16Val_ = unchecked((ushort)(ui64Val & (ulong)UInt16.MaxValue));
      return(true);
    }
    public static ushort ToUInt16<TEnum>(this TEnum eVal_, bool ignoreOverflow_=true, ushort defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToUInt16(ignoreOverflow_, defaultVal_));
    }
    public static ushort ToUInt16(this Enum enumVal_, bool ignoreOverflow_=true, ushort defaultVal_=0) {
      if(null==enumVal_) { return(defaultVal_); }
      ushort ui16Val;
      enumVal_.ToUInt16(out ui16Val, ignoreOverflow_, defaultVal_);
      return(ui16Val);
    }
    public static bool ToInt16<TEnum>(this TEnum eVal_, out short i16Val_, bool ignoreOverflow_=true, short defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToInt16(out i16Val_, ignoreOverflow_, defaultVal_));
    }
    /// <summary>
    /// Accepts -32768 up to 32767; with overflow ignored, input is masked to its lower 16 bits, so
    /// 65535 gives -1.
    /// </summary>
    public static bool ToInt16(this Enum enumVal_, out short i16Val_, bool ignoreOverflow_=true, short defaultVal_=0) {
      i16Val_ = defaultVal_;
      if(null==enumVal_) { return(false); }
      long i64Val = enumVal_.ToInt64(defaultVal_);
      if((ignoreOverflow_==false)&&((i64Val < unchecked((long)Int16.MinValue))||(i64Val > unchecked((long)Int16.MaxValue))) ) {
        string sErrMsg = EnumExtensions.CErrFmtValOutsideRange;
        sErrMsg = String.Format(sErrMsg,i64Val,typeof(Int16).GetFriendlyName());
        throw(new OverflowException(sErrMsg));
      }
      i16Val_ = unchecked((short)(i64Val & (long)UInt16.MaxValue));
      return(true);
    }
    public static short ToInt16<TEnum>(this TEnum eVal_, bool ignoreOverflow_=true, short defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToInt16(ignoreOverflow_, defaultVal_));
    }
    public static short ToInt16(this Enum enumVal_, bool ignoreOverflow_=true, short defaultVal_=0) {
      if(null==enumVal_) { return(defaultVal_); }
      short i16Val;
      enumVal_.ToInt16(out i16Val, ignoreOverflow_, defaultVal_);
      return(i16Val);
    }
    public static bool ToByte<TEnum>(this TEnum eVal_, out byte ui8Val_, bool ignoreOverflow_=true, byte defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToByte(out ui8Val_, ignoreOverflow_, defaultVal_));
    }
    public static bool ToByte(this Enum enumVal_, out byte ui8Val_, bool ignoreOverflow_=true, byte defaultVal_=0) {
      ui8Val_ = defaultVal_;
      if(null==enumVal_) { return(false); }
      // Same scheme at 8 bits. With overflow ignored, 300 keeps its low byte, 44, and -1 from a
      // signed enum counts as 18446744073709551615 and gives 255.
      ulong ui64Val = enumVal_.ToUInt64(defaultVal_);
      if((ignoreOverflow_==false)&&(ui64Val > unchecked((ulong)Byte.MaxValue)) ) {
        string sErrMsg = EnumExtensions.CErrFmtValOutsideRange;
        sErrMsg = String.Format(sErrMsg,ui64Val,typeof(Byte).GetFriendlyName());
        throw(new OverflowException(sErrMsg));
      }
      ui8Val_ = unchecked((byte)(ui64Val & (ulong)Byte.MaxValue));
      return(true);
    }
    public static byte ToByte<TEnum>(this TEnum eVal_, bool ignoreOverflow_=true, byte defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToByte(ignoreOverflow_, defaultVal_));
    }
    public static byte ToByte(this Enum enumVal_, bool ignoreOverflow_=true, byte defaultVal_=0) {
      if(null==enumVal_) { return(defaultVal_); }
      byte ui8Val;
      enumVal_.ToByte(out ui8Val, ignoreOverflow_, defaultVal_);
      return(ui8Val);
    }
    public static bool ToSByte<TEnum>(this TEnum eVal_, out sbyte i8Val_, bool ignoreOverflow_=true, sbyte defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToSByte(out i8Val_, ignoreOverflow_, defaultVal_));
    }
    /// <summary>
    /// Accepts -128 up to 127; with overflow ignored, 255 gives -1, and -1 keeps its low byte and
    /// stays -1.
    /// </summary>
    public static bool ToSByte(this Enum enumVal_, out sbyte i8Val_, bool ignoreOverflow_=true, sbyte defaultVal_=0) {
      i8Val_ = defaultVal_;
      if(null==enumVal_) { return(false); }
      long i64Val = enumVal_.ToInt64(defaultVal_);
      if((ignoreOverflow_==false)&&((i64Val < unchecked((long)SByte.MinValue))||(i64Val > unchecked((long)SByte.MaxValue))) ) {
        string sErrMsg = EnumExtensions.CErrFmtValOutsideRange;
        sErrMsg = String.Format(sErrMsg,i64Val,typeof(SByte).GetFriendlyName());
        throw(new OverflowException(sErrMsg));
      }
      i8Val_ = unchecked((sbyte)(i64Val & (long)Byte.MaxValue));
      return(true);
    }
    public static sbyte ToSByte<TEnum>(this TEnum eVal_, bool ignoreOverflow_=true, sbyte defaultVal_=0) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      Enum eEnum = eVal_ as Enum;
      return(eEnum.ToSByte(ignoreOverflow_, defaultVal_));
    }
    public static sbyte ToSByte(this Enum enumVal_, bool ignoreOverflow_=true, sbyte defaultVal_=0) {
      if(null==enumVal_) { return(defaultVal_); }
      sbyte i8Val;
      enumVal_.ToSByte(out i8Val, ignoreOverflow_, defaultVal_);
      return(i8Val);
    }
    public static Type GetUnderlyingType(this Enum enumVal_) {
      // Null gives null instead of throwing.
      if(null==enumVal_) { return(null); }
      Type eTypeEnum = enumVal_.GetType();
      return(Enum.GetUnderlyingType(eTypeEnum));
    }
    private static IEnumerable<TEnum> GetFlags<TEnum>(TEnum eVals_, TEnum[] eValsArr_) where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      // Boxes both inputs for the non-generic GetFlags and casts the parts back to TEnum.
      Enum   eEnumVals = eVals_ as Enum;
      Enum[] eEnumArr  = eValsArr_.Cast<Enum>().ToArray();
      IEnumerable<Enum> eFlags = EnumExtensions.GetFlags(eEnumVals, eEnumArr);
      return(eFlags.Cast<TEnum>());
    }
    private static IEnumerable<Enum> GetFlags(Enum enumVals_, Enum[] enumValsArr_) {
      if(null==enumVals_)    { throw(new ArgumentNullException("enumVals_")); }
      if(null==enumValsArr_) { throw(new ArgumentNullException("enumValsArr_")); }
      // Greedy split: walks the candidate array from its last element to its first and takes each
      // candidate whose bits are all still set, removing those bits. Callers pass lists in
      // GetValues order, so without order attributes the largest values are tried first. Example
      // with 0, 1, 2, 3, 4 and input 7: 4 is taken, leaving 3; 3 is taken, leaving 0; nothing else
      // fits; the reversed result is 3, 4.
      ulong eRemaining = enumVals_.ToUInt64(0ul);
      List<Enum> listFlags = new List<Enum>();
      for(int iIdx=enumValsArr_.Length-1; iIdx>=0; iIdx--) {
        ulong eFlagVal = enumValsArr_[iIdx].ToUInt64(0ul);
        // A zero member at the front is added only when the input is zero and nothing else was
        // found, so None is reported for 0 but never alongside other flags.
        if((iIdx==0)&&(eFlagVal==0ul)) {
          if((listFlags.Count==0)&&(eRemaining==0ul)) {
            listFlags.Add(enumValsArr_[iIdx]);
          }
          break;
        }
        if((eRemaining & eFlagVal)==eFlagVal) {
          listFlags.Add(enumValsArr_[iIdx]);
          eRemaining -= eFlagVal;
        }
      }
      // Leftover bits mean the candidates cannot express the input, and the whole result is
      // discarded.
      if(eRemaining!=0ul) { return(Enumerable.Empty<Enum>()); }
      if(listFlags.Count>0) { return(Enumerable.Reverse(listFlags)); }
      return(Enumerable.Empty<Enum>());
    }
    private static IEnumerable<TEnum> GetFlagValues<TEnum>() where TEnum : struct,IConvertible,IComparable,IFormattable {
      Type eTypeEnum = typeof(TEnum);
      if(!eTypeEnum.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum)); }
      return(EnumExtensions.GetFlagValues(eTypeEnum).Cast<TEnum>());
    }
    private static IEnumerable<Enum> GetFlagValues(Type enumType_) {
      if(null==enumType_)         { throw(new ArgumentNullException("enumType_")); }
      if(!enumType_.IsEnumType()) { throw(new ArgumentException(EnumExtensions.CErrTypeNoEnum,"enumType_")); }
      // Keeps members that are zero, exact powers of two, or above 0xF000000000000000; that range
      // holds the sign-extended negative members of signed enums up to 32 bits wide. Composite
      // members such as 3 are dropped. Values are scanned in ascending numeric order, so eBit only
      // ever moves up.
      ulong eBit = 1ul;
      List<Enum> listSorted = EnumExtensions.SortByNumber(EnumExtensions.GetValues(enumType_), false);
      List<Enum> listFlags  = new List<Enum>(listSorted.Count);
      foreach(Enum eVal in listSorted) {
        ulong eUIntVal = eVal.ToUInt64(0ul);
        if(eUIntVal==0ul) {
          listFlags.Add(eVal);
        } else if(eUIntVal > 0xF000000000000000ul) {
          listFlags.Add(eVal);
        } else {
          // eBit doubles until it reaches the value, stopping at the top bit so the shift cannot
          // wrap to 0. Example for 1, 2, 3, 4, 8: eBit goes 1, then 2, then 4 for 3 (no match),
          // stays 4 for 4, then becomes 8.
          while((eBit < eUIntVal)&&(eBit < 0x8000000000000000ul)) {
            eBit <<= 1;
          }
          if(eBit==eUIntVal) {
            listFlags.Add(eVal);
          }
        }
      }
      // The kept values are sorted again with order attributes, so callers get them in GetValues
      // order.
      return(EnumExtensions.SortByNumber(listFlags, true));
    }
  }
}
