/*
 * Read-only enum item for the device's error flag word. TranslateFunct turns a flag combination
 * into text. It returns "No errors" for zero and "Unknown" whenever the Unknown bit is set.
 * Otherwise it joins the names of the defined flags that are set with " | ". Create, which
 * CreateNewDataItem uses, falls back to Unknown and marks the item invalid when conversion fails.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;

namespace Taldetec.Plugins.Device.heat.Data
{
    [ReadOnly(true)]
    [Serializable]
    public class DataItemHeatErrorCodeR : DataItemEnum, IDataCreator
    {
        private class TranslateNestedInternal : EnumTranslation<ECode>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return new TranslateEnum(TranslateFunct); }
            }
        }

        /// <summary>
        /// Bits 0x00001 to 0x08000 are device flags. Unknown, at 0x10000, lies above them as a
        /// separate marker. The Unused entries are still named in the text when their bits are set.
        /// </summary>
        [Flags()]
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum ECode
        {
            None                            = 0,

            FlowSensorBroken                = 0x00001,     // 0x00000001 (Virtausanturi rikki)
            FlowSensorShorted               = 0x00002,     // 0x00000002 (Virtausanturi oikosulussa)
            ReturnSensorBroken              = 0x00004,     // 0x00000004 (Paluuanturi rikki)
            ReturnSensorShorted             = 0x00008,     // 0x00000008 (Paluuanturi oikosulussa)
            GeneralTemperatureMeasurementError = 0x00010,  // 0x00000010 (Lämpötilamittauksen yleisvirhe)
            EvaluationUnitError             = 0x00020,     // 0x00000020 (Laskentayksikkö vika)
            DeviceNotInitiated              = 0x00040,     // 0x00000040 (Laite ei ole alustettu)
            RAMError                        = 0x00080,     // 0x00000080 (RAM muistivirhe)
            ROMError                        = 0x00100,     // 0x00000100 (ROM muistivirhe)
            ConsumptionDataError            = 0x00200,     // 0x00000200 (Kulutustietojen virhe)
            CalibrationDataError            = 0x00400,     // 0x00000400 (Tietojen kalibroinnin virhe)
            Unused2                         = 0x00800,     // 0x00000800 (Nimellisvirtaus tiedon virhe)
            Unused3                         = 0x01000,     // 0x00001000 (Eri kanavien arvojen virhe)
            Unused4                         = 0x02000,     // 0x00002000 (Kalibrointiarvojen vika)
            Unused5                         = 0x04000,     // 0x00004000 (Laskurin arvojen vika)
            Unused6                         = 0x08000,     // 0x00008000 (EEPROM vika)
            Unknown                = 0x10000
        }

        private DataItemHeatErrorCodeR()
            : this(null, ECode.None, false, null)
        {
        }

        public DataItemHeatErrorCodeR(DataItemCollection itemCollection_, ECode eValue_, bool isValid_, DataItemCategory category_)
        : base(itemCollection_, EDataItem.ERROR_CODE, eValue_, isValid_, category_)
        {
            SetUIState(EUiState.HideInTester, true);
        }

        public static string TranslateFunct(ECode eValue_)
        {
            // Unknown overrides everything else. For example, 0x10003 gives just "Unknown", not
            // the two sensor names.
            if (eValue_ == ECode.None )
            {
                return "No errors";
            }
            else if ((eValue_ & ECode.Unknown) != 0 )
            {
                return "Unknown";
            }
            
            string error_unknown = "Unknown"; 
            string error_string = string.Empty;

            // get the array of enum values
            Array arr = Enum.GetValues(typeof(ECode));
            // iterate through array 
            foreach (ECode e in arr)
            {
                // None and Unknown are skipped. Enum.GetValues returns the values in ascending
                // order, so names appear from the lowest bit up. For example, 0x00005 gives
                // "FlowSensorBroken | ReturnSensorBroken".
                if ( (e == 0) || (e == ECode.Unknown) )
                    continue;

                if ((eValue_ & e) != 0)
                {
                    error_unknown = Enum.GetName(typeof (ECode), e);
                    if (!string.IsNullOrEmpty(error_unknown))
                    {
                        if (error_string.Length > 0)
                        {
                            error_string += " | ";
                        }
                        error_string += error_unknown;
                    }
                }
            }

            // Set bits with no enum member add nothing. For example, 0x20000 alone yields an empty
            // string.
            return error_string; 
        }

        #region Overrides
        public override string ToString()
        {
            ECode e;
            // Any exception from the cast falls back to the "Unknown" text.
            try
            {
                e = (ECode)EnumValue;
            }
            catch
            {
                e = ECode.Unknown;
            }
            return TranslateFunct(e);
        }

        public override string TranslatedName
        {
            get { return "ErrorCode"; }
        }

        public override string Description
        {
             // X5 pads to five hex digits. For example, 5 gives "ErrorCode - 0x00005" and the
             // Unknown bit gives "0x10000".
             get { return string.Format("ErrorCode - 0x{0:X5}", ItemValue); }
        }

        #endregion // Overrides


        #region IDataCreator
        public static DataItemHeatErrorCodeR Create(DataItemCollection itemCollection_, object intValue_, bool isValid_, DataItemCategory category_)
        {
            // Stays Unknown when the input is null or conversion throws. In both cases the item is
            // marked invalid.
            ECode eVal = ECode.Unknown;
            if (intValue_ != null)
            {
                try
                {
                    eVal = intValue_.GetEnumValue(ECode.Unknown, true);
                    // A converted value equal to Unknown, whether the fallback or a real value,
                    // also marks the item invalid.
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
            DataItemHeatErrorCodeR diClone = new DataItemHeatErrorCodeR(itemCollection_, eVal, isValid_, category_);
            return diClone;
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {//                              itemCollection_, value_, isValid_, category_ 
            DbString str = dataParams_.ValueAsString;
            object objValue = ConvertFromString(str);

            // A null converted value still produces an item, marked invalid and set to Unknown.
            DataItemHeatErrorCodeR diClone = Create(ItemCollection, objValue, dataParams_.Valid, dataParams_.Category);
            return diClone;
        }

        #endregion // IDataCreator
    }
}
