/*
 * Narrows medium conversion to the water media of EMediumWater. Parsing goes through
 * MediumConverter, and the EMedium result is mapped onto EMediumWater. The static Convert
 * overloads turn a water value into the text of the matching EMedium, and they hide the same-named
 * static members of MediumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Extensions;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Data.Converters
{
	public class MediumWaterConverter
		: MediumConverter
	{
        #region fields 

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MediumWaterConverter));

        #endregion fields

        #region constructor
		public MediumWaterConverter()
			: base(typeof(EMediumWater))
		{
		}

        #endregion constructor

        #region methods

        #region Overrides

        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, Object objVal_)
		{
			object result = base.ConvertFrom(context_, culture_, objVal_);
			// Null results, such as from an unparsable DbString, and results that are not EMedium
			// pass through unchanged. An EMedium is mapped onto EMediumWater by GetEnumValue, with
			// WarmWaterMeter as its default argument.
			if ((result != null) && (result is EMedium))
			{
				result = result.GetEnumValue(EMediumWater.WarmWaterMeter, true);
			}
			return result;
		}

		#endregion Overrides

		#region Convert
		/// <summary>
		/// Converts the given water medium value as selected object in combo box to string value
		/// </summary>
		/// <param name="eMediumWater_">an entry in enum list, e.g. EMediumWater.WarmWaterMeter</param>
		/// <returns>an empty string if the medium cannot be expressed as string, 
		/// else a string containing e.g. the text for warm water meter</returns>
		public static string Convert(EMediumWater eMediumWater_, bool waterMediumStrict_ = false, bool useMediumVals_ = false)
		{
			// Undefined here means no medium found yet. Only a mapped medium replaces str below,
			// so a numeric str set in the default branch is kept.
			EMedium eMedium = EMedium.Undefined;
			string str = string.Empty;

			switch (eMediumWater_)
			{
				case EMediumWater.Undefined:
					eMedium = EMedium.Undefined;
					break;
				
				case EMediumWater.WarmWaterMeter:
					eMedium = EMedium.WarmWaterMeter;
					break;

				case EMediumWater.WaterMeter:
					eMedium = EMedium.WaterMeter;
					break;
							
				default:
					// For values without a case, non-strict mode either maps them onto EMedium
					// when useMediumVals_ is set or prints the number. Strict mode logs a warning
					// and returns an empty string.
					if (!waterMediumStrict_)
					{
						if (useMediumVals_)
						{
							eMedium = ((object)eMediumWater_).GetEnumValue<EMedium>(eMedium, true);
						}
						else
						{
							uint val = eMediumWater_.ToUInt32<EMediumWater>(true);
							str = System.Convert.ToString(val);
						}
					}
					else
					{
						_log.WarnFormat("MediumConverter: WaterMedium '{0}' (={1}=0x{1:X}) fehlt!",
							eMediumWater_.GetEnumName<EMediumWater>(true), 
							eMediumWater_.ToUInt32<EMediumWater>(true)
						);
					}
					break;
			}

			if (eMedium != EMedium.Undefined)
			{
				str = MediumConverter.Convert(eMedium, false);
			}
			return str;
		}

		public static string Convert(EMedium eMedium_, bool strict_ = false)
		{
			// The EMedium is reinterpreted through its number as an EMediumWater. All three of
			// these overloads pass false for useMediumVals_.
			return Convert((EMediumWater)eMedium_.ToUInt32(true), strict_, false);
		}

		public static string Convert(uint ui32Val_, bool strict_ = false)
		{
			return Convert((EMediumWater)ui32Val_, strict_, false);
		}

		public static string Convert(int i32Val_, bool strict_=false)
		{
			return Convert((EMediumWater)(uint)i32Val_, strict_, false);
		}

        #endregion Convert

        #endregion methods
    }
}
