/*
 * Holds a device error-status word as a flags enum and turns it into readable text. ECode names
 * the 16 device bits and adds Unknown (0x10000), a value above the 16-bit range that is used as
 * the fallback when input is null or cannot be converted. TranslateFunct is reached through
 * ToString and through the nested translation class, and it yields "No errors", "Unknown" or a " |
 * "-joined list of bit names. Of the two factories, only Create lowers validity on bad input.
 */
using System;

using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;

namespace Taldetec.Plugins.Device.caloric.Data
{
    /// <summary>DataItem for the ErrorcodeR object - R741 (PC-Soft)/R514 (MSP).</summary>
    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemCaloricErrorCodeR : DataItemEnum
    {

        /// <summary>
        /// Flags lets several error bits combine in one value. Every member except None and Unknown
        /// needs a case in TranslateFunct's switch, or any value carrying that bit throws there.
        /// </summary>
        [Flags]
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum ECode
        {
            None                    = 0x0000,
            // Bits according to DE-spec.
            InitializationError     = 0x0001,
            LowLimitMeasure         = 0x0002,
            HighLimitMeasure        = 0x0004,
            TemperatureMeasureError = 0x0008,
            FarSensorError          = 0x0010,
            RomChecksumError        = 0x0020,
            BatteryLow              = 0x0040,
            Unused1                 = 0x0080,
            DisplayStatemachineError = 0x0100,
            NmiOccured              = 0x0200,
            WatchdogOccurred        = 0x0400,
            Unused2                 = 0x0800,
            Unused3                 = 0x1000,
            Unused4                 = 0x2000,
            Manipulation            = 0x4000,
            OptoCreditEmpty         = 0x8000,
            // Addition by DataItem
            Unknown                 = 0x10000,
        }


        /// <summary>
        /// Yields an invalid item holding None, with no collection or category.
        /// </summary>
        private DataItemCaloricErrorCodeR() : this(null, ECode.None, false, null) { }
        public DataItemCaloricErrorCodeR(DataItemCollection itemCollection_, ECode eValue_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ErrorCodeR, eValue_, isValid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }


        /// <summary>
        /// Hands TranslateFunct to the enum translation machinery as a TranslateEnum delegate; this
        /// is the type named in the attribute on ECode.
        /// </summary>
        private class TranslateNestedInternal : EnumTranslation<ECode>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get {
                    return new TranslateEnum(TranslateFunct);
                }
            }
        }

        /// <summary>Translate function.</summary>
        /// <param name="eValue_">The enum-value to translate</param>
        /// <returns>String - 'Translated' enum-value.</returns>
        public static string TranslateFunct(ECode eValue_)
        {
            // None is checked before the loop because zero matches no flag and would otherwise
            // give an empty string.
            if (eValue_ == ECode.None)
            {
                return "No errors";
            }
            else if ((eValue_ & ECode.Unknown) != 0)
            {
                // The Unknown bit overrides all other bits, so 0x10041 still reads "Unknown".
                return "Unknown";
            }

            string res = string.Empty;

            // Enum.GetValues returns members sorted by value, so names appear from lowest bit to
            // highest; for example, 0x0041 gives "Initialization Error | Battery Low".
            Array vals = Enum.GetValues(typeof(ECode));
            foreach (ECode code in vals)
            {
                if ((code == ECode.None) || (code == ECode.Unknown))
                    continue;

                // A bit outside the defined values matches no member, so a value such as 0x20000
                // yields an empty string.
                if ((eValue_ & code) == 0)
                    continue;

                string sCode = string.Empty;
                switch (code)
                {
                    case ECode.BatteryLow: sCode = "Battery Low"; break;
                    case ECode.DisplayStatemachineError: sCode = "Display Statemachine Error"; break;
                    case ECode.FarSensorError: sCode = "Far Sensor Error"; break;
                    case ECode.HighLimitMeasure: sCode = "High Limit Measure"; break;
                    case ECode.InitializationError: sCode = "Initialization Error"; break;
                    case ECode.LowLimitMeasure: sCode = "Low Limit Measure"; break;
                    case ECode.Manipulation: sCode = "Manipulation"; break;
                    case ECode.NmiOccured: sCode = "Nmi Occured"; break;
                    case ECode.OptoCreditEmpty: sCode = "OptoCredit Empty"; break;
                    case ECode.RomChecksumError: sCode = "Rom Checksum Error"; break;
                    case ECode.TemperatureMeasureError: sCode = "Temperature Measure Error"; break;
                    case ECode.Unused1: sCode = "Unused1"; break;
                    case ECode.Unused2: sCode = "Unused2"; break;
                    case ECode.Unused3: sCode = "Unused3"; break;
                    case ECode.Unused4: sCode = "Unused4"; break;
                    case ECode.WatchdogOccurred: sCode = "Watchdog Occurred"; break;

                    // Reached only for a member added to ECode without a case here, since None and
                    // Unknown are skipped above.
                    default: throw new ArgumentOutOfRangeException("eValue_");
                }

                if (!string.IsNullOrEmpty(sCode))
                {
                    // The separator goes only between names, never before the first one.
                    if (res.Length > 0)
                    {
                        res += " | ";
                    }

                    res += sCode;
                }
            }

            return res;
        }

        public override string ToString()
        {
            ECode eValue;
            // Any failure reading EnumValue as ECode falls back to Unknown, so ToString shows
            // "Unknown" instead of throwing.
            try
            {
                eValue = (ECode)EnumValue;
            }
            catch
            {
                eValue = ECode.Unknown;
            }

            return TranslateFunct(eValue);
        }

        public override string TranslatedName
        {
            get { return "ErrorCode"; }
        }

        public override string Description
        {
            // Five hex digits leave room for the Unknown bit 0x10000; a value of 0x41 prints as
            // "ErrorCode - 0x00041".
            get { return String.Format("ErrorCode - 0x{0:X5}", ItemValue); }
        }


        /// <summary>Create and initilize a new object with these params</summary>
        public static DataItemCaloricErrorCodeR Create(DataItemCollection itemCollection_, object intValue_, bool isValid_, DataItemCategory category_)
        {
            // Default needs to be set for error handling
            ECode eVal = ECode.Unknown;
            // Validity is only ever lowered here. Null input, a conversion result of Unknown, or a
            // throwing conversion all mark the item invalid, yet an item is still returned,
            // holding Unknown in those cases.
            if (intValue_ != null)
            {
                try
                {
                    eVal = intValue_.GetEnumValue(ECode.Unknown, true);
                    if (eVal == ECode.Unknown)
                    {
                        isValid_ = false;
                    }
                }
                catch
                {
                    isValid_ = false;
                }
            }
            else
            {
                isValid_ = false;
            }

            DataItemCaloricErrorCodeR res = new DataItemCaloricErrorCodeR(
                itemCollection_, eVal, isValid_, category_);

            return res;
        }

        public static DataItemCaloricErrorCodeR CreateFromString(DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
        {
            DataItemCaloricErrorCodeR res = null;

            // Create value
            Type type = typeof(DataItemCaloricErrorCodeR);
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
            // Unlike Create, this factory returns null for a null conversion result, leaves
            // isValid_ as given, and casts the int to ECode without checking it.
            object value = converter.ConvertFrom(sValue_);
            if (value != null)
            {
                int intValue = (int)value;

                ECode eValue = (ECode)intValue;

                res = new DataItemCaloricErrorCodeR(icollection_, eValue, isValid_, category_);
            }

            return res;
        }
    }
}
