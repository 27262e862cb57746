/*
 * Turns EMedium and EMediumWater values into display texts, or into numeric texts for DbString,
 * and parses texts back into EMedium. ConvertTo and the static Convert overloads share one switch
 * that gives each medium its text, and they hand water values to MediumWaterConverter.
 * ConvertFrom(string, culture) walks all EMedium values and matches the input against each value's
 * strict text, name or number. Values without a case become the text for Other, a plain number or
 * an empty string, depending on GetEnumValue and the strict flag.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.PropertyGrid;
using Taldetec.Api.Logging;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Data.Converters
{
	public class MediumConverter
		: EnumerationConverter
	{
		#region fields

		/// <summary>
		/// The logger is static, and the default branch of Convert uses it to log media that have
		/// no case of their own.
		/// </summary>
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MediumConverter));

		#endregion fields

		#region constructor

		public MediumConverter()
			: base(typeof(EMedium))
		{

		}

		/// <summary>
		/// Lets a subclass pass its own enum type, such as EMediumWater, to the enumeration base.
		/// </summary>
		protected MediumConverter(Type eMediumType_)
			: base(eMediumType_)
		{
			// do nothing
		}

		#endregion constructor

		#region methods

		#region Overrides

		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, 
			object objVal_, Type destType_)
		{
			// check possible solutions that could be done by base type
			object obj = null;
			if (destType_ == typeof(string))
			{
				if (objVal_ is EMedium)
				{
					obj = Convert((EMedium)objVal_, false);
				}
				else if (objVal_ is EMediumWater)
				{
					obj = MediumWaterConverter.Convert((EMediumWater)objVal_, false, false);
				}
				else if (objVal_ != null)
				{
					uint ui32;
					// Any other value is read as an unsigned number and formatted as if it were an
					// EMedium.
					if (objVal_.ToUInt32(out ui32, true))
					{
						obj = Convert(ui32, false);
					}
				}
			}
			else if (destType_ == typeof(DbString))
			{
				// For DbString the numeric value is written as text rather than as a display name.
				if (objVal_ is EMedium)
				{
					var uintVal = ((EMedium)objVal_).ToUInt32(true);
					obj = uintVal.ToString ();
				}
				else if (objVal_ is EMediumWater)
				{
					var uintVal = ((EMediumWater)objVal_).ToUInt32(true);
					obj = uintVal.ToString ();
				}
				else if (objVal_ != null)
				{
					uint ui32;
					if (objVal_.ToUInt32 (out ui32, true))
					{
						obj = ui32.ToString ();
					}
				}
			}

			if (obj == null)
			{
				obj = base.ConvertTo(context_, culture_, objVal_, destType_);
			}
			return obj;
		}

		public override object ConvertFrom(ITypeDescriptorContext context_, 
			CultureInfo culture_, object objVal_)
		{
			object obj = null;
			string strVal = objVal_ as string;
			if (strVal != null)
			{
				if (string.IsNullOrEmpty(strVal))
				{
					obj = EMedium.Undefined;
				}
				else
				{
					EMedium eMedium;
					if (strVal.GetEnumValue(out eMedium, EMedium.Undefined, false))
					{
						obj = eMedium;
					}
					else
					{
						// An unparsable text is tolerated only when it edits a read-only data item
						// in a row. In that case the item's initial value is returned and the
						// input is dropped; any other unparsable text throws.
						bool ignoreError = false;
						if (context_ != null)
						{
							DataItemPropertyDescriptorRow dataItemRowDescriptor = context_.PropertyDescriptor as DataItemPropertyDescriptorRow;
							if (dataItemRowDescriptor != null)
							{
								DataItemValueBase dataItemValueBase = dataItemRowDescriptor.DataItem as DataItemValueBase;
								if (dataItemValueBase != null && dataItemValueBase.ReadOnly)
								{
									// if ReadOnly property is set in dataitem's attribute then always return 
									// the initial value without any further value check
									obj = (EMedium)dataItemValueBase.InitValue;
									ignoreError = true;
								}
							}
						}

						if (!ignoreError)
						{
							string msg = "Unable to convert '{0}' to EMedium value";
							msg = string.Format(msg, strVal);
							throw new FormatException(msg);
						}
					}
				}
			}
			else
			{
				DbString infov2 = objVal_ as DbString;
				if (infov2 != null)
				{
					strVal = infov2.Data;
					if (string.IsNullOrEmpty(strVal))
					{
						obj = EMedium.Undefined;
					}
					else
					{
						EMedium eMedium;
						// Unlike a plain string, an unparsable DbString yields null with no
						// exception and no call to the base.
						if (strVal.GetEnumValue(out eMedium, EMedium.Undefined, false))
						{
							obj = eMedium;
						}
					}
				}
				else
				{
					obj = base.ConvertFrom(context_, culture_, objVal_);
				}
			}
			return obj;
		}

		#endregion Overrides

		/// <summary>
		/// Several values share one text: both heat meter flows, both cooling load meter flows, and
		/// UnknownDeviceType with RadioConverterMeter. Because of this, a text does not lead back
		/// to a single value.
		/// </summary>
		public static string Convert(EMedium eMedium_, bool strict_=false)
		{
			string str;

			switch (eMedium_)
			{
				case EMedium.Undefined:
					str = string.Empty;
					break;

				case EMedium.Other:
					str = ml.ml_string (233, "Other");
					break;

				case EMedium.Oil:
					str = ml.ml_string (234, "Oil");
					break;

				case EMedium.Electricity:
					str = ml.ml_string (497, "Electricity");
					break;

				case EMedium.Gas:
					str = ml.ml_string (236, "Gas");
					break;
				
				case EMedium.HeatMeterReturnFlow:
					str = ml.ml_string (505, "Heat");
					break;
				
				case EMedium.Steam:
					str = ml.ml_string (498, "Steam");
					break;
				
				case EMedium.WarmWaterMeter:
					str = ml.ml_string (499, "Warm water");
					break;
				
				case EMedium.WaterMeter:
					str = ml.ml_string (500, "Water");
					break;
				
				case EMedium.HeatCostAllocator:
					str = ml.ml_string (501, "Heat cost allocator");
					break;
				
				case EMedium.CompressedAir:
					str = ml.ml_string (502, "Compressed air");
					break;

				case EMedium.CoolingLoadMeterReturnFlow:
				case EMedium.CoolingLoadMeterForwardFlow:
					str = ml.ml_string (503, "Cooling load meter");
					break;

				case EMedium.HeatMeterForwardFlow:
					str = ml.ml_string (505, "Heat");
					break;
				
				case EMedium.HeatOrColdMeter:
					str = ml.ml_string (506, "Heat/cooling load meter");
					break;

				case EMedium.UnknownDeviceType:
					str = ml.ml_string (570, "Radio converter meter side");
					break;

				case EMedium.DualWaterMeter:
					str = ml.ml_string(507, "Hot/cold water meter");
					break;

				case EMedium.RadioConverterMeter:
					str = ml.ml_string(570, "Radio converter meter side");
					break;
				
				default:
					EMedium printVal;
					// For values without a case, a successful GetEnumValue returns the text for
					// Other and logs a warning. Otherwise strict mode gives an empty string, and
					// non-strict mode gives the plain number, so an unmatched 200 becomes "200".
					if (eMedium_.GetEnumValue(out printVal, EMedium.Other, true))
					{
						str = ml.ml_string (233, "Other");
						_log.WarnFormat("MediumConverter: Medium '{0}' (={1}=0x{1:X}) fehlt --> Wert für 'Other' wird wird zurückgegeben.",
							printVal.GetEnumName(true), printVal.ToUInt32(true));
					}
					else
					{
						if(strict_)
						{
							str = string.Empty;
						}
						else
						{
							uint val = (uint)eMedium_;
							str = System.Convert.ToString(val);
						}
					}
					break;
			}
			return str;
		}

        public static string Convert(System.Enum enumVal_, bool strict_ = false)
        {
            // A null enum yields an empty text.
            if(enumVal_ == null)
            {
                return string.Empty;
            }

            Type enumType = enumVal_.GetType(); 
            string str;

            // The method dispatches on the runtime type so that water media keep their own
            // narrower mapping. Any other enum is converted through its number as if it were an
            // EMedium.
            if(enumType == typeof(EMediumWater))
            {
                str = MediumWaterConverter.Convert((EMediumWater)(object)enumVal_, strict_, false);
            }
            else if (enumType == typeof(EMedium))
            {
                str = MediumConverter.Convert((EMedium)(object)enumVal_, strict_);
            }
            else
            {
                uint ui32EnumVal = enumVal_.ToUInt32(true);
                str = MediumConverter.Convert(ui32EnumVal, strict_);
            }
            return str;
        }

		public static string Convert(uint ui32Val_, bool strict_=false)
		{
			return Convert((EMedium)ui32Val_, strict_);
		}

		/// <summary>
		/// Negative numbers wrap through uint first, so -1 becomes 4294967295 before the cast.
		/// </summary>
		public static string Convert(int i32Val_, bool strict_=false)
		{
			return Convert((EMedium)(uint)i32Val_, strict_);
		}

		/// <summary>
		/// Converts a localized medium text, an enum name or a number into an EMedium value.
		/// Returns 0x7FFFFFFF if no medium matches.
		/// </summary>
		public static uint ConvertFrom(string strChkMedium_, CultureInfo culture_ = null)
		{
			// 0x7FFFFFFF is the not-found result, returned for null, empty or unmatched input.
			uint medium = 0x7FFFFFFF;

			if (string.IsNullOrEmpty(strChkMedium_))
			{
				return medium;
			}
			else
			{
				strChkMedium_ = strChkMedium_.Trim();
			}

			// When a culture is given, the UI culture is swapped so that the Convert calls below
			// run under it. The original culture is restored after the loop.
			CultureInfo orgCulture = null;
			if (culture_ != null)
			{
				// save current culture and temporarily change culture for the conversion below
				orgCulture = Thread.CurrentThread.CurrentUICulture;
				Thread.CurrentThread.CurrentUICulture = culture_;
			}

			foreach(EMedium eMedium in EnumExtensions.GetValues<EMedium>())
			{
				uint val = (uint)eMedium;

				string strOut;

				try
				{
					// Strict mode gives values the switch cannot place an empty text instead of
					// their number, because the numeric form is checked separately below.
					strOut = Convert(eMedium, true);
					if (strOut == null)
					{
						strOut = string.Empty;
					}
					else
					{
						strOut = strOut.Trim();
					}
				}
				catch (ArgumentOutOfRangeException)
				{
					strOut = string.Empty;
				}

				// For each value the checks run in the order text, name, number, and the first
				// value that matches wins. Values sharing a text therefore resolve to whichever
				// comes first in enumeration order. Input made only of spaces trims to empty and
				// matches the first value whose strict text is empty.
				if (strChkMedium_.Equals(strOut, StringComparison.CurrentCultureIgnoreCase))
				{
					medium = val;
					break;
				}
				if (strChkMedium_.Equals(eMedium.GetName(true), StringComparison.CurrentCultureIgnoreCase))
				{
					medium = val;
					break;
				}
				uint tmp;
				// A number matches only a value that GetValues yields, so "5" finds the value 5
				// only if EMedium defines it.
				if (uint.TryParse(strChkMedium_, out tmp))
				{
					if (tmp == val)
					{
						medium = val;
						break;
					}
				}
			}

			if (culture_ != null)
			{
				// restore original culture
				Thread.CurrentThread.CurrentUICulture = orgCulture;

				// An unmatched text gets one retry under the English culture. The LCID check ends
				// the recursion when English was already the culture used.
				if (medium == 0x7FFFFFFF)
				{
					// not found with modified culture: search with default culture "en"
					CultureInfo enCulture = CultureInfo.GetCultureInfo("en");
	
					if(culture_.LCID != enCulture.LCID)
					{
						medium = ConvertFrom(strChkMedium_, enCulture);
					}
				}
			}

			return medium;
		}

        #endregion methods
	}
}
