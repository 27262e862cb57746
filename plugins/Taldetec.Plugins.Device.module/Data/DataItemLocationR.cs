/*
 * Defines a read-only data item for the service location of channel 1, whose value is one of six
 * numeric location codes. Every constructor ends in the one that takes the enum; int, uint and
 * medium values are cast to it with no range check. The item is rebuilt from its stored string
 * through CreateNewDataItem. Display text comes from the static TranslateFunct, which ToString,
 * the enum-text methods and the nested translation class all use. It maps pairs of codes to one
 * shared text and logs and throws for any code it does not list.
 */
using System.ComponentModel;


using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using System;
using System.Globalization;

using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;


namespace Taldetec.Plugins.Device.module.Data
{
	/// <summary>
	/// Service location
	/// </summary>


	[Serializable]
	[ReadOnly(true)]
	public class DataItemLocationR : DataItemEnum, IDataCreator, IDataEnumTranslate<DataItemLocationR.ELocation>
	{
		/// <summary>
		/// The numbers are not contiguous, so a cast from an arbitrary int or uint can give a value
		/// with no member; only the listed values and 0 translate without an exception.
		/// </summary>
		[TranslateEnum(typeof(TranslateNestedInternal))]
	    public enum ELocation : uint
	    {
		    HeatMeterReturnFlow = 4,
            HeatMeterForwardFlow = 12,
			CoolingMeterReturnFlow = 10,
            CoolingMeterForwardFlow = 11,
			RadioConverterMeterSMode = 15,
			RadioConverterMeterCMode = 55
	    }

		/// <summary>
		/// The 0u literal selects the uint overload, so this item holds 0, which TranslateFunct
		/// shows as an empty string.
		/// </summary>
		private DataItemLocationR() : this(null, 0u, false, null) {return;}

		public DataItemLocationR(DataItemCollection itemCollection_, int iValue_, bool isValid_, DataItemCategory category_)
			: this(itemCollection_, (ELocation)iValue_, isValid_, category_)
		{
			return;
		}


		public DataItemLocationR(DataItemCollection itemCollection_, uint uiValue_, bool isValid_, DataItemCategory category_)
			: this(itemCollection_, (ELocation)uiValue_, isValid_, category_)
		{
			return;
		}

		/// <summary>
		/// The medium's number is used directly as the location code.
		/// </summary>
		public DataItemLocationR(DataItemCollection itemCollection_, EMedium eMedium_, bool isValid_, DataItemCategory category_)
			: this(itemCollection_, MediumToLocation(eMedium_), isValid_, category_)
		{
			return;
		}

		/// <summary>
		/// All other constructors chain here, so every instance is bound to CH1_Serviceable_area
		/// and starts masked in the UI.
		/// </summary>
		public DataItemLocationR(DataItemCollection itemCollection_, ELocation eLocation_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.CH1_Serviceable_area,  eLocation_, isValid_, category_)
		{
			SetUIState(EUiState.Masked, true);
			return;
		}

		/// <summary>
		/// Returns null when the string does not convert; a converted value that is not ELocation,
		/// int or uint falls back to RadioConverterMeterSMode.
		/// </summary>
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DbString sValue = dataParams_.ValueAsString;
			object objVal = ConvertFromString(sValue);
			if (objVal != null)
			{
				ELocation eVal = ELocation.RadioConverterMeterSMode;
				if (objVal is ELocation)
				{
					eVal = (ELocation)objVal;
				}
				else if (objVal is int)
				{
					eVal = (ELocation)(int)objVal;
				}
				else if (objVal is uint)
				{
					eVal = (ELocation)(uint)objVal;
				}
				DataItem newItem = new DataItemLocationR(ItemCollection, eVal, dataParams_.Valid, dataParams_.Category);
				return newItem;
			}
			return null;
		}

		public static ELocation MediumToLocation(EMedium eMedium_)
		{
			ELocation eReturn = (ELocation)eMedium_.ToUInt32(true);
			return eReturn;
		}


		/// <summary>
		/// Gets the translated name.
		/// </summary>
		/// <value>
		/// The translated name.
		/// </value>
		public override string TranslatedName
		{
			get { return ml.ml_string(1273,"Location"); }
		}


		#region IDataEnum

		Type IDataEnum.EnumType
		{
			get { return typeof(ELocation); }
		}

		public virtual string GetTranslatedEnumText(ELocation eValue_, CultureInfo culture_ = null)
		{
			return GetLocationText(eValue_);
		}

		public virtual string GetTranslatedEnumText(Enum enumValue_, CultureInfo culture_ = null)
		{
			// A null enum gives an empty string rather than a cast exception.
			if (enumValue_ == null) return string.Empty;
			return GetLocationText((ELocation)enumValue_);
		}

		public virtual string GetTranslatedEnumText(uint uiValue_, CultureInfo culture_ = null)
		{
			ELocation dummy;
			// When GetEnumValue reports failure, an empty string is returned and TranslateFunct is
			// not reached.
			if (!uiValue_.GetEnumValue<ELocation>(out dummy, 0, true)) return string.Empty;
			return GetLocationText(uiValue_);
		}

		public virtual string GetTranslatedEnumText(int iValue_, CultureInfo culture_ = null)
		{
			ELocation dummy;
			if (!iValue_.GetEnumValue<ELocation>(out dummy, 0, true)) return string.Empty;
			return GetLocationText(iValue_);
		}
		#endregion IDataEnum

		private string GetLocationText(ELocation eValue_)
		{
			string sReturn = TranslateFunct(eValue_);
			return sReturn;
		}

		private string GetLocationText(uint uiValue_)
		{
			string sReturn = TranslateFunct((ELocation)uiValue_);
			return sReturn;
		}

		private string GetLocationText(int iValue_)
		{
			string sReturn = TranslateFunct((ELocation)iValue_);
			return sReturn;
		}


		/// <summary>
		/// Used only by the default branch of TranslateFunct, before it throws.
		/// </summary>
		static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataItemLocationR));




		/// <summary>
		/// Links the TranslateEnum attribute on ELocation to TranslateFunct, so attribute-based
		/// translation and the instance methods give the same text.
		/// </summary>
		private class TranslateNestedInternal : EnumTranslation<ELocation>
		{
			protected override TranslateEnum TranslateEnumHandler
			{
				get { return TranslateFunct; }
			}
		}

		/// <summary>
		/// Gives one text for each pair of codes: 4 and 10 give "Return flow", 11 and 12 give
		/// "Supply flow", 15 and 55 give "SELF". For example, value 7 logs "Unknown error value
		/// 7=7=0x7" and then throws ArgumentOutOfRangeException.
		/// </summary>
		public static string TranslateFunct(ELocation eValue_)
		{
			string sReturnValue;
			switch (eValue_)
			{
				// 0 has no member but is the value set by the parameterless constructor, so it
				// must not throw.
				case 0:
					sReturnValue = string.Empty;
					break;

				case ELocation.HeatMeterReturnFlow:
				case ELocation.CoolingMeterReturnFlow:
					sReturnValue = Taldetec.Api.ml.ml_string(90, "Return flow");
					break;

				case ELocation.CoolingMeterForwardFlow:
				case ELocation.HeatMeterForwardFlow:
					sReturnValue = Taldetec.Api.ml.ml_string(91, "Supply flow");
					break;

				case ELocation.RadioConverterMeterSMode:
				case ELocation.RadioConverterMeterCMode:
					sReturnValue = "SELF";
					break;

				default:
					string sMsg = String.Format("Unknown error value {0}={1}=0x{1:X}", eValue_, (uint)eValue_);
					_log.Error(sMsg, null);
					throw new ArgumentOutOfRangeException(sMsg, "eValue_");
			}
			return sReturnValue;
		}


		public override string ToString()
		{
			// Enum.ToObject turns the stored value into an ELocation, so an unlisted value throws
			// here through TranslateFunct.
			object otmp = Enum.ToObject(typeof(ELocation), ItemValue);
			string sReturn = TranslateFunct((ELocation)otmp);
			return sReturn;
		}

	}// DataItemLocationR
}
