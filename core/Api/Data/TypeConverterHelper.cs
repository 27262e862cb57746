/*
 * Finds attributes for data items, enum values and property-grid contexts, checks values against
 * ValueCheckerAttribute limits, and turns data items and plain values into text. Attribute lookup
 * tries, in turn, enum member attributes, attributes the object supplies itself through
 * IDataFormatValue or IDataValueChecker, a grid context's descriptor and instance, and finally the
 * TypeDescriptor attribute set, all matched by FindAttribute's type rules. The ConvertTo overloads
 * format display strings with the caller's culture but format numbers for DbString and
 * ExportString with en-US, so stored and exported numbers use a point as decimal separator. The
 * FinishCheckMode pair reads and writes a child property of a descriptor by name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using DataItemValueBase = Taldetec.Api.Data.DataItems.DataItemValueBase;
using DataItemString = Taldetec.Api.Data.DataItems.DataItemString;
using DataItemValueStr = Taldetec.Api.Data.DataItems.DataItemValue<string>;
using DataItemDouble = Taldetec.Api.Data.DataItems.DataItemDouble;
using DataItemValueDouble = Taldetec.Api.Data.DataItems.DataItemValue<double>;
using DataItemInteger = Taldetec.Api.Data.DataItems.DataItemInteger;
using DataItemValueInt = Taldetec.Api.Data.DataItems.DataItemValue<int>;
using DataItemContainerInteger = Taldetec.Api.Data.DataItems.DataItemContainerInteger;
using DataItemByteArray = Taldetec.Api.Data.DataItems.DataItemByteArray;
using DataItemValueByteArr = Taldetec.Api.Data.DataItems.DataItemValue<byte[]>;
using DbString = Taldetec.Api.Data.DataItems.DbString;
using ExportString = Taldetec.Api.Data.DataItems.ExportString;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.PropertyGrid;

namespace Taldetec.Api.Data {
/// <summary>
/// Holds no state of its own, so each call works only on its arguments and the thread's current UI
/// culture.
/// </summary>
public static class TypeConverterHelper {

	#region validators
		/// <summary>
		/// Returns the first attribute whose type equals typeAttr_ or, unless onlyDirectType_ is
		/// set, is related to it in either direction: a subclass of the requested type matches, and
		/// so does a base class of it. Null or empty input gives null.
		/// </summary>
		public static Attribute FindAttribute( this AttributeCollection attrs_, Type typeAttr_, bool onlyDirectType_ = false ) {
			if ( !(attrs_ != null && attrs_.Count > 0) || typeAttr_ == null )
				return null;

			Attribute attr = null;
			Type attrType;
			foreach ( Attribute attr_ in attrs_) {
				attrType = attr_.GetType();
					bool bDirectType = typeAttr_ == attrType;
					bool isDerived = attrType.IsSubclassOf( typeAttr_ ) || typeAttr_.IsSubclassOf( attrType );
				if ( bDirectType || ( !onlyDirectType_ && isDerived ) ) {
					var attrValueChecker = attr_ as ValueCheckerAttribute; // special case!
					if ( attrValueChecker != null ) {
						// A ValueCheckerAttribute matched only through inheritance counts just
						// when its IsBaseType flag is set; otherwise the loop moves on to later
						// entries.
						if ( bDirectType || attrValueChecker.IsBaseType ) {
							attr = attr_;
							break;
						}
					}
					else {
						attr = attr_;
						break;
					}
				}
			}

			return attr;
		}

		public static TAttr FindAttribute<TAttr>( this AttributeCollection attrs_, bool onlyDirectType_ = false ) where TAttr : Attribute {
			// Because FindAttribute also accepts a base class of the requested type, the as-cast
			// gives null when the first match is such a base-class instance.
			var attr = FindAttribute( attrs_, typeof( TAttr ), onlyDirectType_ ) as TAttr;
			return attr;
		}

		public static ValueCheckerAttribute FindValueCheckerAttribute( AttributeCollection attrs_ ) {
			var attr = FindAttribute<ValueCheckerAttribute>( attrs_ );
			return attr;
		}

		public static IntegerValueCheckerAttribute FindIntTypeCheckerAttribute( AttributeCollection attrs_ ) {
			var attr = FindAttribute<IntegerValueCheckerMainAttribute>( attrs_ );
			return attr;
		}

		public static FormatValueAttribute FindFormatValueAttribute( AttributeCollection attrs_ ) {
			var attr = FindAttribute<FormatValueAttribute>( attrs_ );
			return attr;
		}

		public static TAttr GetAttribute<TAttr>( this object validatedObj_, bool onlyDirectType_ = false ) where TAttr : Attribute {
			var attr = GetAttribute( validatedObj_, typeof( TAttr ), onlyDirectType_ ) as TAttr;
			return attr;
		}

		/// <summary>
		/// Enum values are looked up first on their enum member. After that an AttributeCollection
		/// is searched directly, a grid context goes to the context overload, and any other object
		/// is asked for its own instance attribute before its TypeDescriptor attributes are
		/// searched.
		/// </summary>
		public static Attribute GetAttribute( this object validatedObj_, Type typeAttr_, bool onlyDirectType_ = false ) {
			if ( validatedObj_ == null || typeAttr_ == null )
				return null;

			Attribute attr = null;
			Type requiredType = validatedObj_.GetType();
			if ( requiredType.IsEnum ) {
				// GetMember finds nothing when ToString does not name a single member, for example
				// a combined flags value such as "A, B" or an undefined number, so such values
				// fall through to the general lookup.
				MemberInfo memInfo = requiredType.GetMember( validatedObj_.ToString() ).FirstOrDefault();
				if ( memInfo != null ) {
					// GetCustomAttributes filtered by typeAttr_ also returns attributes derived
					// from it, whatever onlyDirectType_ says; the flag is only passed on as the
					// inherit argument.
					attr = (Attribute)memInfo.GetCustomAttributes( typeAttr_, !onlyDirectType_ ).FirstOrDefault();
					if ( attr != null )
						return attr;
				}
			}

			var attrCollection = validatedObj_ as AttributeCollection;
			var descriptorContext = validatedObj_ as ITypeDescriptorContext;
			if ( attrCollection != null )
				attr = FindAttribute( attrCollection,typeAttr_, onlyDirectType_ );
			else if ( descriptorContext != null )
				attr = GetAttribute( descriptorContext, typeAttr_, onlyDirectType_ );
			else {
				// The object's own attribute wins over the attributes declared on its type.
				attr = GetInstanceAttr( validatedObj_, typeAttr_, onlyDirectType_ );
				if ( attr == null ) {
					attrCollection = TypeDescriptor.GetAttributes( validatedObj_ );
					attr = FindAttribute( attrCollection, typeAttr_, onlyDirectType_ );
				}
			}

			return attr;
		}

		/// <summary>
		/// Three sources are tried in order and the first hit wins: the DataItem behind a
		/// DataItemPropertyDescriptor, then the context's Instance when it is a single data item,
		/// then the attributes compiled into the property descriptor.
		/// </summary>
		public static Attribute GetAttribute( this ITypeDescriptorContext context_, Type typeAttr_, bool onlyDirectType_ = false ) {
			if ( context_ == null || typeAttr_ == null )
				return null;

			Attribute attr = null;
			var propDesc = context_.PropertyDescriptor; // PropertyDescriptor in Windows.Control.PropertyGrid
			if ( propDesc != null ) {
				var propDescItem = propDesc as DataItemPropertyDescriptor;
				if ( propDescItem != null && propDescItem.DataItem != null )
					attr = GetInstanceAttr( propDescItem.DataItem, typeAttr_, onlyDirectType_ );
			}
			if ( attr == null && context_.Instance != null ) {
				var dataItem = context_.Instance as DataItemValueBase;
				// Collections are skipped here, so a collection instance only gets attributes from
				// its descriptor.
				if ( dataItem != null && !dataItem.IsDataCollection )
					attr = GetInstanceAttr( dataItem, typeAttr_, onlyDirectType_ );
				}
			if ( attr == null && propDesc != null ) { // если атрибут не найден, лезем в кэшик к дискриптору
				var attrPropDesc = propDesc.Attributes; // Compiled collection
				attr = FindAttribute( attrPropDesc, typeAttr_, onlyDirectType_ );
			}

			return attr;
		}

		public static TAttr GetAttribute<TAttr>( this ITypeDescriptorContext context_, bool onlyDirectType_ = false ) where TAttr : Attribute {
			var attr = GetAttribute( context_, typeof( TAttr ), onlyDirectType_ ) as TAttr;
			return attr;
		}

		public static IntegerValueCheckerAttribute GetIntValCheckerAttribute( this object validatedObj_ ) {
			var attr = GetAttribute<IntegerValueCheckerMainAttribute>( validatedObj_ );
			return attr;
		}

		public static ValueCheckerAttribute GetValueCheckerAttribute( this object validatedObj_ ) {
			var attr = GetAttribute<ValueCheckerAttribute>( validatedObj_ );
			return attr;
		}

		public static FormatValueAttribute GetFormatValueAttribute( this object validatedObj_ ) {
			var attr = GetAttribute<FormatValueAttribute>( validatedObj_ );
			return attr;
		}

		/// <summary>
		/// Default check depending on definition of ValueCheckerAttribute instance
		/// </summary>
		public static void DoDefaultCheck( this ValueCheckerAttribute attrValChk_, string valName_, string strVal_ ) {
			// A null attribute or null text skips every check. Mandatory is tested first, so an
			// empty mandatory value throws the mandatory exception even when MinSymbols is also
			// set. With MinSymbols 3, "ab" (length 2) throws the not-enough-symbols exception.
			if ( attrValChk_ != null && strVal_ != null ) {
				if ( attrValChk_.Mandatory ) {
					if ( strVal_.Length == 0 )
						throw new DataException.ExceptionValueIsMandatory( valName_ );
				}

				// Each limit is checked only when it is positive; a zero limit means no limit.
				if ( attrValChk_.MinSymbols > 0 ) {
					if ( strVal_.Length < attrValChk_.MinSymbols )
						throw new DataException.ExceptionNotEnoughtSymbolsForValue( valName_, strVal_, strVal_.Length, attrValChk_.MinSymbols );
				}
				if ( attrValChk_.MaxSymbols > 0 ) {
					if ( strVal_.Length > attrValChk_.MaxSymbols )
						throw new DataException.ExceptionTooManySymbolsForValue( valName_, strVal_, strVal_.Length, attrValChk_.MaxSymbols );
				}
			}
		}

		/// <summary>
		/// Limits apply only when boxed as Int32, so a MinValue stored as a long or double is
		/// ignored here. Failures throw, so the result is true whenever the method returns; for
		/// example MaxValue 10 and value 11 throws the bigger-than-maximum exception.
		/// </summary>
		public static bool DoIntegerMinMaxCheck( this ValueCheckerAttribute attrValChk_, string valName_, int intValue_ ) {
			if ( attrValChk_ != null ) {
				if ( attrValChk_.MinValue is Int32 ) {
					if ( intValue_ < (int)attrValChk_.MinValue )
						throw new DataException.ExceptionValueSmallerAsMinimum( valName_, intValue_, attrValChk_.MinValue );
				}
				if ( attrValChk_.MaxValue is Int32 ) {
					if ( intValue_ > (int)attrValChk_.MaxValue )
						throw new DataException.ExceptionValueBiggerAsMaximum( valName_, intValue_, attrValChk_.MaxValue );
				}
			}
			return true;
		}

		/// <summary>
		/// Works like the Int32 check, but only for limits boxed as Int64; Int32 limits are
		/// skipped.
		/// </summary>
		public static bool DoInt64MinMaxCheck( this ValueCheckerAttribute attrValChk_, string valName_, long intValue_ ) {
			if ( attrValChk_ != null ) {
				if ( attrValChk_.MinValue is Int64 ) {
					if ( intValue_ < (Int64)attrValChk_.MinValue)
						throw new DataException.ExceptionValueSmallerAsMinimum( valName_, intValue_, attrValChk_.MinValue );
				}
				if ( attrValChk_.MaxValue is Int64 ) {
					if ( intValue_ > (Int64)attrValChk_.MaxValue )
						throw new DataException.ExceptionValueBiggerAsMaximum( valName_, intValue_, attrValChk_.MaxValue );
				}
			}
			return true;
		}

		/// <summary>
		/// Limits must be boxed as double; an integer MinValue or MaxValue does not constrain a
		/// double value.
		/// </summary>
		public static bool DoDoubleMinMaxCheck( this ValueCheckerAttribute attrValChk_, string valName_, double dblValue_ ) {
			if ( attrValChk_ != null ) {
				if ( attrValChk_.MinValue is double ) {
					if ( dblValue_ < (double)attrValChk_.MinValue )
						throw new DataException.ExceptionValueSmallerAsMinimum( valName_, dblValue_, attrValChk_.MinValue );
				}
				if ( attrValChk_.MaxValue is double ) {
					if ( dblValue_ > (double)attrValChk_.MaxValue )
						throw new DataException.ExceptionValueBiggerAsMaximum( valName_, dblValue_, attrValChk_.MaxValue );
				}
			}
			return true;
		}

	#endregion // validators

	#region convertTo methods (analogue of TypeConverter)
		/// <summary>
		/// Picks the primary value or Value2, then decides in stages. Undefined, invalid and
		/// ordinary display text are settled for string targets. Any target other than string,
		/// DbString or ExportString returns null. Database and export targets fall through to the
		/// per-type formatting below, which ends in a generic en-US string.Format.
		/// </summary>
		public static object ConvertTo( this DataItemValueBase diValue_, CultureInfo culture_, bool useValue2_, Type destType_ ) {
			if ( diValue_ == null )
				return null;

			if ( culture_ == null )
				culture_ = System.Threading.Thread.CurrentThread.CurrentUICulture;

			// Database and export numbers are fixed to en-US, so 1.5 is written "1.5" even when
			// the display culture would show "1,5".
			var cultureEng = new CultureInfo( "en-US" );

			object destValue = null;

			bool bValid, bDefined;
			if ( false == useValue2_ ) {
				bDefined = !diValue_.Undefined; // if undefined -> new DataItemUndefined(String.Empty);
				bValid = diValue_.Valid && bDefined; // if not defined - not valid
			}
			else { // can be used for LengthGivingPacking
				bDefined = diValue_.IsValue2Set; // if value2 not set -> new DataItemUndefined(String.Empty);
				// For Value2, definedness and validity are tracked separately; an unset Value2
				// shown as a string gives the undefined representation.
				bValid = diValue_.Valid2; // if not defined - not valid
			}

			bool bConverted = false;
			// An undefined value headed for any other target type leaves bConverted false and ends
			// as null below.
			if ( false == bDefined ) {
				if ( destType_ == typeof( string ) ) {
					bConverted = true;
					destValue = diValue_.GetUndefinedValueRepresentation(); // We need a short text, there will be replaced in DataItemPropertyDescriptor.cs only
				}
				else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) ) {
					bConverted = true;
					destValue = string.Empty;
				}
			}
			if ( false == bConverted ) {
				// Invalid values get their special text only for display; DbString and
				// ExportString still receive the stored value through the type-specific branches.
				if ( false == bValid  &&  destType_ == typeof( string ) ) {
					bConverted = true;
					destValue = diValue_.GetInvalidValueRepresentation();
				}
				if ( false == bConverted  &&  destType_ == typeof( string ) ) {
					bConverted = true;
					if ( false == useValue2_ ) {
						destValue = diValue_.ToString( culture_.NumberFormat );
					}
					else {
#pragma warning disable CA1305 // Specify IFormatProvider
						destValue = Convert.ToString( diValue_.Value2, culture_ );
#pragma warning restore CA1305 // Specify IFormatProvider
					}
				}
				// Reached with bConverted false only for targets other than DbString and
				// ExportString, so those targets return null.
				if ( false == bConverted && destType_ != typeof( DbString )  &&  destType_ != typeof( ExportString ) )
					return destValue;
			}

			// From here on only DbString or ExportString targets remain unconverted, and each
			// later block runs only while bConverted is still false. String items are copied as
			// they are, without culture formatting.
			var diString = diValue_ as DataItemString;
			var divValueStr = diValue_ as DataItemValueStr; // Is always for export only
			if ( false == bConverted ) {
				if ( diString != null ) {
					bConverted = true;
					if ( false == useValue2_ ) {
						destValue = diString.ItemValue;
					}
					else {
						destValue = diString.ItemValue2;
					}
				}
				else if ( divValueStr != null ) {
					bConverted = true;
					if ( false == useValue2_ ) {
						destValue = divValueStr.ItemValue;
					}
					else {
						destValue = divValueStr.ItemValue2;
					}
				}
			}

			var divDbDouble = diValue_ as DataItemDouble;
			var divDouble = diValue_ as DataItemValueDouble;
			if ( false == bConverted ) {
				if ( divDbDouble != null ) {
					bConverted = true;
					if ( false == useValue2_ ) {
						// Default double formatting with en-US: 1234.5 gives "1234.5" and 3.0
						// gives "3"; unlike the object overload, no ".0" is appended here.
						destValue = divDbDouble.ItemValue.ToString( cultureEng.NumberFormat );
					}
					else {
#pragma warning disable IDISA023 // Do not use type conversion overloads that do not specify the CultureInfo.
						destValue = divDbDouble.ItemValue2.ToString( cultureEng.NumberFormat );
#pragma warning restore IDISA023 // Do not use type conversion overloads that do not specify the CultureInfo.
					}
				}
				else if ( divDouble != null ) {
					bConverted = true;
					if ( false == useValue2_ ) {
						destValue = divDouble.ItemValue.ToString( cultureEng.NumberFormat );
					}
					else {
						destValue = divDouble.ItemValue2.ToString( cultureEng.NumberFormat );
					}
				}
			}

			var divDbInteger = diValue_ as DataItemInteger;
			var divInteger = diValue_ as DataItemValueInt;
			var divContainerInteger = diValue_ as DataItemContainerInteger;
			if ( false == bConverted ) {
				// nVal stays null when the item is none of the three integer types, leaving the
				// value to the later blocks.
				int? nVal = null;
				if ( divDbInteger != null ) {
					if ( false == useValue2_ ) {
						nVal = divDbInteger.ItemValue;
					}
					else {
						nVal = divDbInteger.ItemValue2;
					}
				}
				else if ( divInteger != null ) {
					if ( false == useValue2_ ) {
						nVal = divInteger.ItemValue;
					}
					else {
						nVal = divInteger.ItemValue2;
					}
				}
				else if ( divContainerInteger != null ) {
					if ( false == useValue2_ ) {
						nVal = divContainerInteger.ItemValue;
					}
					else {
						nVal = divContainerInteger.ItemValue2;
					}
				}
				if ( nVal != null ) {
					bConverted = true;
					destValue = nVal.Value.ToString( cultureEng );
				}
			}

			var divDbByteArr = diValue_ as DataItemByteArray;
			var divByteArr = diValue_ as DataItemValueByteArr;
			if ( false == bConverted ) {
				byte[] arrBytes = null;
				if ( divDbByteArr != null ) {
					if ( false == useValue2_ ) {
						arrBytes = divDbByteArr.ItemValue;
					}
					else {
						arrBytes = divDbByteArr.ItemValue2;
					}
				}
				else if ( divByteArr != null ) {
					if ( false == useValue2_ ) {
						arrBytes = divByteArr.ItemValue;
					}
					else {
						arrBytes = divByteArr.ItemValue2;
					}
				}
				// A null byte array is not treated as converted and falls through to the generic
				// formatting.
				if ( arrBytes != null ) {
					bConverted = true;
					destValue = Convertor.BytesToHexString( arrBytes, arrBytes.Length, true );
				}
			}

			if ( false == bConverted ) {
				object value;
				if ( false == useValue2_ ) {
					value = diValue_.Value;
				}
				else {
					value = diValue_.Value2;
				}
				// Fallback for any other item type; a null value formats as an empty string.
				destValue = string.Format( cultureEng, "{0}", value );
			}

			return destValue;
		}

		/// <summary>
		/// Dispatches by runtime type. Data items go to the overload above using the primary value.
		/// Translated enums and enums give their translated text for display, or their number for
		/// DbString and ExportString. Integer and other primitive values use the caller's culture
		/// for display and en-US for database and export text. Values of any other type, such as
		/// string or decimal, give null.
		/// </summary>
		public static object ConvertTo( this object value_, CultureInfo culture_, Type destType_ ) {
			if ( value_ == null ) {
				return null;
			}
			if ( culture_ == null )
				culture_ = System.Threading.Thread.CurrentThread.CurrentUICulture;

			var cultureEng = new CultureInfo( "en-US" );

			object destValue = null;
			var divBase = value_ as DataItemValueBase;
			var enumTranslated = value_ as TranslatedEnumValue;
			if ( divBase != null ) {
				destValue = ConvertTo( divBase, culture_, false, destType_ );
			}
			else if ( enumTranslated != null ) {
				// Other target types leave destValue null.
				if ( destType_ == typeof( string ) )
					destValue = enumTranslated.Text;
				else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
					destValue = ( ( enumTranslated.EnumValue.ToInt32( true ) ) ).ToString( cultureEng );
			}
			else if ( value_.GetType().IsEnum ) {
				var enumValue = (Enum)value_;
				Type enumType = enumValue.GetType();
				if ( destType_ == typeof( string ) )
					destValue = EnumTranslator.Translate( enumValue );
				else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) ) {
					// The underlying type's signedness picks the unsigned or signed 64-bit
					// conversion before formatting.
					if ( enumType.IsUnsignedType() == true ) {
						destValue = ( enumValue.ToUInt64() ).ToString( cultureEng );
					}
					else {
						destValue = enumValue.ToInt64().ToString( cultureEng );
					}
				}
			}
			else {
				// For the integer types, a target other than string, DbString or ExportString is
				// still formatted with the caller's culture.
				if ( value_ is ulong ) {
					ulong ulngValue = (ulong)value_;
					if ( destType_ == typeof( string ) )
						destValue = ulngValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = ulngValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( ulngValue, culture_ );
					}
				}
				else if ( value_ is long ) {
					long lngValue = (long)value_;
					if ( destType_ == typeof( string ) )
						destValue = lngValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = lngValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( lngValue, culture_ );
					}
				}
				else if ( value_ is uint ) {
					uint uintValue = (uint)value_;
					if ( destType_ == typeof( string ) )
						destValue = uintValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = uintValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( uintValue, culture_ );
					}
				}
				else if ( value_ is int ) {
					int intValue = (int)value_;
					if ( destType_ == typeof( string ) )
						destValue = intValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = intValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( intValue, culture_ );
					}
				}
				else if ( value_ is ushort ) {
					ushort ushtValue = (ushort)value_;
					if ( destType_ == typeof( string ) )
						destValue = ushtValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = ushtValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( ushtValue, culture_ );
					}
				}
				else if ( value_ is short ) {
					short shtValue = (short)value_;
					if ( destType_ == typeof( string ) )
						destValue = shtValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = shtValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( shtValue, culture_ );
					}
				}
				else if ( value_ is byte ) {
					byte bValue = (byte)value_;
					if ( destType_ == typeof( string ) )
						destValue = bValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = bValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( bValue, culture_ );
					}
				}
				else if ( value_ is sbyte ) {
					sbyte sbValue = (sbyte)value_;
					if ( destType_ == typeof( string ) )
						destValue = sbValue.ToString( culture_ );
					else if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) )
						destValue = sbValue.ToString( cultureEng );
					else {
						destValue = Convert.ToString( sbValue, culture_ );
					}
				}
				else if ( value_.GetType().IsPrimitive ) {
					if ( destType_ == typeof( DbString )  ||  destType_ == typeof( ExportString ) ) {
						destValue = Convert.ToString( value_, cultureEng );
						// For database text, a double written without a point gets ".0" appended,
						// so 3 becomes "3.0" and is read back as a real. Exponent forms such as
						// "1E+20" and non-numeric texts such as NaN are left as they are.
						if ( destType_ == typeof( DbString ) ) { // add ".0" for correct parsing of a real
							// ExportString does not take this suffix, so 3.0 is exported as "3"
							// but stored as "3.0".
							if ( value_ is double  ||  value_ is float ) {
								destValue = AppendDecimalPointIfNeeded( (string)destValue );
							}
						}
					}
					else
						destValue = Convert.ToString( value_, culture_ );
				}
			}

			return destValue;
		}

		/// <summary>
		/// Only text made of an optional leading minus and digits, with no point, is changed, and
		/// it is trimmed before ".0" is added. "-42" becomes "-42.0", while "42.5" and blank text
		/// are returned unchanged.
		/// </summary>
		private static string AppendDecimalPointIfNeeded( string str_ ) {
			if ( string.IsNullOrWhiteSpace( str_ ) )
				return str_;

			if ( str_.IndexOf( '.' ) < 0 && str_.Trim().TrimStart( '-' ).All( char.IsDigit ) )
				str_ = str_.Trim() + ".0";

			return str_;
		}
	#endregion // convertTo methods (analogue of TypeConverter)

	#region FinishCheckMode stuff
		/// <summary>
		/// Reads the descriptor's child property named FinishCheckMode, passing the descriptor
		/// itself as the component. A missing property or a null value yields false, and a non-bool
		/// value would make the cast throw.
		/// </summary>
		public static bool GetFinishCheckMode( this PropertyDescriptor propDesc_ ) {
			bool btmp = false;
			if ( propDesc_ != null ) {
				PropertyDescriptorCollection propDescrCollection = propDesc_.GetChildProperties( propDesc_ );
				PropertyDescriptor propDescrFinishCheckMode = propDescrCollection["FinishCheckMode"]; 	// let it be by name here, there in not generic class
				if ( propDescrFinishCheckMode != null ) {
					object objectValue = propDescrFinishCheckMode.GetValue( propDesc_ ); // all DataItemPropertyDescriptors support this property
					if ( objectValue != null )
						btmp = (bool)objectValue;
				}
			}
			return btmp;
		}

		/// <summary>
		/// Works the same way as GetFinishCheckMode; when no FinishCheckMode child exists, the call
		/// does nothing.
		/// </summary>
		public static void SetFinishCheckMode( this PropertyDescriptor propDescObj_, bool set_ ) {
			if ( propDescObj_ != null ) { // PropertyDescriptor allows null value
				PropertyDescriptorCollection propDescrCollection = propDescObj_.GetChildProperties( propDescObj_ );
				PropertyDescriptor propDescr = propDescrCollection["FinishCheckMode"]; 	// let it be by name here, there is not generic class
				if ( propDescr != null )
					propDescr.SetValue( propDescObj_, set_ );
			}
		}
	#endregion // FinishCheckMode stuff

	#region attribute stuff used for export only
		/// <summary>
		/// Asks the object for an attribute it supplies itself, and only for requests of
		/// FormatValueAttribute, ValueCheckerAttribute or, unless onlyDirectType_ is set, their
		/// subclasses. Unlike FindAttribute, the supplied attribute must equal or derive from the
		/// requested type, never be its base.
		/// </summary>
		private static Attribute GetInstanceAttr( object validatedObj_, Type typeAttr_, bool onlyDirectType_ = false ) {
			if ( validatedObj_ == null || typeAttr_ == null )
				return null;

			Attribute attr = null;
			Type typeAttrFormatValue = typeof( FormatValueAttribute );
			Type typeAttrValChk = typeof( ValueCheckerAttribute );
			bool bTryInstFormatValue = ( typeAttr_ == typeAttrFormatValue || ( !onlyDirectType_ && typeAttr_.IsSubclassOf( typeAttrFormatValue ) ) );
			bool bTryInstValChk = ( typeAttr_ == typeAttrValChk || ( !onlyDirectType_ && typeAttr_.IsSubclassOf( typeAttrValChk ) ) );

			if ( bTryInstFormatValue ) {
				var provider = validatedObj_ as IDataFormatValue;
				if ( provider != null ) {
					FormatValueAttribute instAttr = provider.GetAttrFormatValue();
					if ( instAttr != null ) {
						Type instAttrType = instAttr.GetType();
						if ( instAttrType == typeAttr_ || ( !onlyDirectType_ && instAttrType.IsSubclassOf( typeAttr_ ) ) )
							attr = instAttr;
					}
				}
			}
			else if ( bTryInstValChk ) {
				var provider = validatedObj_ as IDataValueChecker; // DataItemValueBase also like this
				if ( provider != null ) {
					ValueCheckerAttribute valCheckerAttr = provider.GetAttrValueChecker();
					if ( valCheckerAttr != null ) {
						Type instAttrType = valCheckerAttr.GetType();

						// A value checker that only derives from the requested type is returned
						// just when IsBaseType is set, matching the rule in FindAttribute.
						if ( instAttrType == typeAttr_ || ( !onlyDirectType_ && instAttrType.IsSubclassOf( typeAttr_ ) && valCheckerAttr.IsBaseType ) )
							attr = valCheckerAttr;
					}
				}
			}

			return attr;
		}
	#endregion // attribute stuff
}

}
