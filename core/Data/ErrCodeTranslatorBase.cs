/*
 * Turns EErrCode flag masks into localized message texts for display. A mask is split into flags
 * allowed by MaskAllowedErrCodes and the remaining bits. Each allowed flag is looked up in
 * GetTranslatedText, and flags without a text are gathered with the disallowed bits into one
 * hexadecimal "Error 0x…" entry. GetTranslatedTextLines joins those texts with newlines,
 * GetTranslatedStatusText returns only a generic hint, and the interface members route to the
 * joined form. When a culture is passed, it is swapped into MultiLangBase for the lookups and the
 * previous one is restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Taldetec.Api;
using Taldetec.Api.Data;
using static Taldetec.Api.Data.DataItems.AlbatrosId;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Data
{
    /// <summary>
    /// Subclasses narrow MaskAllowedErrCodes through the protected constructor and can override
    /// GetTranslatedText to change or add texts.
    /// </summary>
    public class ErrCodeTranslatorBase : IDataEnumTranslate<EErrCode>, IDataEnumTranslate, IDataEnum, IErrCodeTranslator
    {
        /// <summary>
        /// Set bits outside this mask are never translated by name. GetTranslatedTexts reports them
        /// in its hexadecimal entry, and GetTranslatedStatusText ignores them.
        /// </summary>
        public EErrCode MaskAllowedErrCodes { get; protected set; }
        public List<EErrCode> AllowedErrCodes
        {
            get
            {
                var lstErrCodes = new List<EErrCode>();

                // A None mask is read as MaskAllErrCodes for this list only. The translate methods
                // AND with MaskAllowedErrCodes directly, so a None mask lets no flag through
                // there.
                EErrCode eErrCodeMask = MaskAllowedErrCodes;
                if (eErrCodeMask == EErrCode.None)
                    eErrCodeMask = ErrCode.MaskAllErrCodes;

                lstErrCodes = eErrCodeMask.GetFlags().ToList();
                lstErrCodes.Remove(EErrCode.None);

                return lstErrCodes;
            }
        }

        /// <summary>
        /// Set once by the constructor. The public parameterless constructor uses
        /// EFamilyCode.Unknown.
        /// </summary>
        public EFamilyCode DeviceFamily { get; protected set; }

        /// <summary>
        /// The default instance allows the 25 flags of ErrCode.MaskAllErrCodes.
        /// </summary>
        public ErrCodeTranslatorBase()
            : this(ErrCode.MaskAllErrCodes, EFamilyCode.Unknown)
        {}

        /// <summary>
        /// Separator placed between entries by GetTranslatedTextLines.
        /// </summary>
        private readonly string NewLineStr = Environment.NewLine;

        //--- constructor ---------------------------------------------------------------------------

        protected ErrCodeTranslatorBase(EErrCode maskAllowed_, EFamilyCode deviceFamily_)
        {
            MaskAllowedErrCodes = maskAllowed_;
            DeviceFamily = deviceFamily_;
        }

        public List<string> GetTranslatedTexts(EErrCode errCodes_, CultureInfo culture_ = null)
        {
            var lstTxt = new List<string>();

            // Keeps the bits that are both set and allowed.
            EErrCode eErrCodesKnown = errCodes_ & MaskAllowedErrCodes;
            // XOR with the known part leaves the set bits outside the mask. Input 0x00000003 with
            // mask 0x00000001 gives known 0x00000001 and unknown 0x00000002.
            EErrCode eErrCodesUnknown = errCodes_ ^ eErrCodesKnown;

            // store unknown error flags formatted for output
            uint uiUnknownFlags = eErrCodesUnknown.ToUInt32(true, 0);

            // For None input the unknown bits are zero as well, and the method returns before any
            // culture is switched.
            if (errCodes_ == EErrCode.None)
                return lstTxt;

            // save current culture info
            CultureInfo oldCulture = null;
            // ml_UseCulture returns the culture in effect before the switch, and that culture is
            // kept so it can be restored at the end.
            if (culture_ != null)
                oldCulture = MultiLangBase<ml>.ml_UseCulture(culture_);

            // Only allowed flags are looked up, one flag at a time.
            List<EErrCode> lstErrCodes = eErrCodesKnown.ToList();

            foreach (EErrCode errCode in lstErrCodes)
            {
                // get translation
                bool bUnknown;
                // culture_ is passed on as well, so GetTranslatedText switches culture again and
                // then restores the culture set here.
                string strErrCode = GetTranslatedText(errCode, out bUnknown, culture_);
                // A flag that is allowed but has no case in GetTranslatedText is merged into the
                // hexadecimal entry rather than dropped. Texts are trimmed and added once, so two
                // flags sharing a translation give one entry.
                if (bUnknown)
                    uiUnknownFlags |= errCode.ToUInt32(true);
                else if (!string.IsNullOrEmpty(strErrCode))
                {
                    // trim string ...
                    strErrCode = strErrCode.Trim();

                    // ... and add only strings not already added
                    if (!lstTxt.Contains(strErrCode))
                        lstTxt.Add(strErrCode);
                }
            }

            // All unknown bits share one entry appended after the named texts. With the default
            // format, 0x00000002 and 0x00000020 together give "Error 0x00000022".
            if (uiUnknownFlags != 0)
            {
                // Text 6199 is formatted with the unknown bits as its only argument, so a
                // translation using a placeholder other than {0} would throw FormatException.
                string strErrCode = MultiLangBase<ml>.ml_string(6199, "Error 0x{0:X8}");
                strErrCode = string.Format(strErrCode, uiUnknownFlags);
                lstTxt.Add(strErrCode);
            }

            // restore current culture info
            if (oldCulture != null)
                MultiLangBase<ml>.ml_UseCulture(oldCulture);

            // Named texts come in the order ToList returns the flags, followed by at most one
            // hexadecimal entry.
            return lstTxt;
        }

        /// <summary>
        /// Null returns an empty list. Otherwise the enum's numeric value is converted with
        /// Convert.ToUInt32 and handled as an EErrCode mask.
        /// </summary>
        public List<string> GetTranslatedTexts(Enum enumValues_, CultureInfo culture_ = null)
        {
            if ((enumValues_ == null) || enumValues_.Equals(null))
                return new List<string>();

            uint uiMask = Convert.ToUInt32(enumValues_);
            return GetTranslatedTexts((EErrCode)uiMask, culture_);
        }

        /// <summary>
        /// Like the other integer overloads, this one uses only the low 32 bits.
        /// </summary>
        public List<string> GetTranslatedTexts(ulong ui64ErrCodes_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)(ui64ErrCodes_ & 0xffffffff);
            return GetTranslatedTexts((EErrCode)uiMask, culture_);
        }

        public List<string> GetTranslatedTexts(long i64ErrCodes_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)(i64ErrCodes_ & 0xffffffff);
            return GetTranslatedTexts((EErrCode)uiMask, culture_);
        }

        public List<string> GetTranslatedTexts(uint uiErrCodes_, CultureInfo culture_ = null)
        {
            return GetTranslatedTexts((EErrCode)uiErrCodes_, culture_);
        }

        public List<string> GetTranslatedTexts(int iErrCodes_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)iErrCodes_;
            return GetTranslatedTexts((EErrCode)uiMask, culture_);
        }


        /// <summary>
        /// numLines_ counts the entries, including the hexadecimal one. It equals the number of
        /// text lines only when no translation contains a line break itself.
        /// </summary>
        public string GetTranslatedTextLines(EErrCode errCodes_, out int numLines_, CultureInfo culture_ = null)
        {
            List<string> lstErrCodes = GetTranslatedTexts(errCodes_, culture_);

            // An empty result yields an empty string and zero lines instead of a join.
            if ((lstErrCodes == null) || (lstErrCodes.Count <= 0))
            {
                numLines_ = 0;
                return string.Empty;
            }

            numLines_ = lstErrCodes.Count;

            return string.Join(NewLineStr, lstErrCodes);
        }

        public string GetTranslatedTextLines(Enum enumValues_, out int numLines_, CultureInfo culture_ = null)
        {
            if ((enumValues_ == null) || enumValues_.Equals(null))
            {
                numLines_ = 0;
                return string.Empty;
            }

            uint uiMask = Convert.ToUInt32(enumValues_);
            return GetTranslatedTextLines((EErrCode)uiMask, out numLines_, culture_);
        }

        public string GetTranslatedTextLines(ulong ui64ErrCodes_, out int numLines_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)(ui64ErrCodes_ & 0xffffffff);
            return GetTranslatedTextLines((EErrCode)uiMask, out numLines_, culture_);
        }

        public string GetTranslatedTextLines(long i64ErrCodes_, out int numLines_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)(i64ErrCodes_ & 0xffffffff);
            return GetTranslatedTextLines((EErrCode)uiMask, out numLines_, culture_);
        }

        public string GetTranslatedTextLines(uint uiErrCodes_, out int numLines_, CultureInfo culture_ = null)
        {
            // Converts through the GetEnumValue extension with EErrCode.None passed in, whereas
            // the sibling overloads use a plain cast.
            EErrCode eErrCode = ((uint) uiErrCodes_).GetEnumValue(EErrCode.None);
            string str = GetTranslatedTextLines(eErrCode, out numLines_, culture_);
            return str;
        }

        public string GetTranslatedTextLines(int iErrCodes_, out int numLines_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)iErrCodes_;
            return GetTranslatedTextLines((EErrCode)uiMask, out numLines_, culture_);
        }

        /// <summary>
        /// Reports only that errors exist, not which ones. The text is empty when no allowed flag
        /// is set.
        /// </summary>
        public string GetTranslatedStatusText(EErrCode errCodes_, CultureInfo culture_ = null)
        {
            errCodes_ &= MaskAllowedErrCodes;
            if (errCodes_ == EErrCode.None)
                return string.Empty;

            // save current culture info
            CultureInfo oldCulture = null;
            if (culture_ != null)
                oldCulture = MultiLangBase<ml>.ml_UseCulture(culture_);

            string strFormat = MultiLangBase<ml>.ml_string(6100, "One or more errors occured. See '{1}/{2}'.");
            string strErrHint = MultiLangBase<ml>.ml_string(44, "General");
            string strErrCode = MultiLangBase<ml>.ml_string(45, "Error code");
            // The arguments are a newline, the hint and the label as {0}, {1} and {2}. The default
            // text uses only {1} and {2}, leaving {0} for translations that want a line break.
            string str = string.Format(strFormat, Environment.NewLine, strErrHint, strErrCode);

            // restore current culture info
            if (oldCulture != null)
                MultiLangBase<ml>.ml_UseCulture(oldCulture);

            // Trim strips a line break or spaces that a translation puts at either end through
            // {0}.
            return str.Trim();
        }

        /// <summary>
        /// Null gives an empty string. Other values go through the uint overload, which casts to
        /// EErrCode.
        /// </summary>
        public string GetTranslatedStatusText(Enum enumErrCodes_, CultureInfo culture_ = null)
        {
            if ((enumErrCodes_ == null) || enumErrCodes_.Equals(null))
                return string.Empty;

            uint uiMask = Convert.ToUInt32(enumErrCodes_);
            return GetTranslatedStatusText(uiMask, culture_);
        }

        public string GetTranslatedStatusText(ulong ui64ErrCodes_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)(ui64ErrCodes_ & 0xffffffff);
            return GetTranslatedStatusText((EErrCode)uiMask, culture_);
        }

        public string GetTranslatedStatusText(long i64ErrCodes_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)(i64ErrCodes_ & 0xffffffff);
            return GetTranslatedStatusText((EErrCode)uiMask, culture_);
        }

        public string GetTranslatedStatusText(uint uiErrCodes_, CultureInfo culture_ = null)
        {
            return GetTranslatedStatusText((EErrCode)uiErrCodes_, culture_);
        }

        public string GetTranslatedStatusText(int iErrCodes_, CultureInfo culture_ = null)
        {
            uint uiMask = (uint)iErrCodes_;
            return GetTranslatedStatusText((EErrCode)uiMask, culture_);
        }

        /// <summary>
        /// Translates exactly one flag. Bits outside the allowed mask give an empty string with
        /// isUnknownCode_ false. An allowed value that matches no case gives an empty string with
        /// isUnknownCode_ true.
        /// </summary>
        protected virtual string GetTranslatedText(EErrCode errCode_, out bool isUnknownCode_, CultureInfo culture_ = null)
        {
            isUnknownCode_ = false;
            string strErrCode = string.Empty;

            // Masking first means a disallowed flag is neither translated nor marked unknown here.
            // GetTranslatedTexts accounts for those bits itself.
            errCode_ &= MaskAllowedErrCodes;
            if (errCode_ == EErrCode.None)
                return strErrCode;

            // save current culture info
            CultureInfo oldCulture = null;
            if (culture_ != null)
                oldCulture = MultiLangBase<ml>.ml_UseCulture(culture_);

            // The cases cover the 25 flags of ErrCode.MaskAllErrCodes with text numbers 6101 to
            // 6125. A flag added to an allowed mask needs a case here or in an override, or it
            // shows only in hexadecimal.
            switch (errCode_)
            {
                case EErrCode.FlowDirectionIncorrectBit00:
                    strErrCode = MultiLangBase<ml>.ml_string(6101, "Flow direction incorrect");
                    break;

                case EErrCode.LeakageBit01:
                    strErrCode = MultiLangBase<ml>.ml_string(6102, "Leakage");
                    break;

                case EErrCode.OperatingHoursExpiredBit02:
                    strErrCode = MultiLangBase<ml>.ml_string(6103, "Operating hours expired");
                    break;

                case EErrCode.HardwareFailureBit03:
                    strErrCode = MultiLangBase<ml>.ml_string(6104, "Hardware error");
                    break;

                case EErrCode.StoredFatalBit04:
                    strErrCode = MultiLangBase<ml>.ml_string(6105, "Stored error, fatal error");
                    break;

                case EErrCode.SupplyFlowSensorBrokenBit06:
                    strErrCode = MultiLangBase<ml>.ml_string(6106, "The supply flow sensor is broken");
                    break;

                case EErrCode.SupplyFlowSensorShortCircuitBit07:
                    strErrCode = MultiLangBase<ml>.ml_string(6107, "Short-circuit on the supply flow sensor");
                    break;

                case EErrCode.ReturnFlowSensorBrokenBit08:
                    strErrCode = MultiLangBase<ml>.ml_string(6108, "The return flow sensor is broken");
                    break;

                case EErrCode.ReturnFlowSensorShortCircuitBit09:
                    strErrCode = MultiLangBase<ml>.ml_string(6109, "Short-circuit on the return flow sensor");
                    break;

                case EErrCode.CommOptoTooOftenBit11:
                    strErrCode = MultiLangBase<ml>.ml_string(6110, "Number of IrDA communications exceeded");
                    break;

                case EErrCode.CommMBusTooOftenBit12:
                    strErrCode = MultiLangBase<ml>.ml_string(6111, "Number of M-Bus communications exceeded");
                    break;

                case EErrCode.FlowTooBigBit13:
                    strErrCode = MultiLangBase<ml>.ml_string(6112, "Too big amount of flow");
                    break;

                case EErrCode.LowPowerBit14:
                    strErrCode = MultiLangBase<ml>.ml_string(6113, "Low power");
                    break;

                case EErrCode.PowerOnResetBit15:
                    strErrCode = MultiLangBase<ml>.ml_string(6114, "Power-on reset");
                    break;

                case EErrCode.RamErrorBit16:
                    strErrCode = MultiLangBase<ml>.ml_string(6115, "Error in RAM");
                    break;

                case EErrCode.RomErrorBit17:
                    strErrCode = MultiLangBase<ml>.ml_string(6116, "Error in ROM");
                    break;

                case EErrCode.DeviceNotInitialisedBit18:
                    strErrCode = MultiLangBase<ml>.ml_string(6117, "Device not initialised");
                    break;

                case EErrCode.VolumeScanBit19:
                    strErrCode = MultiLangBase<ml>.ml_string(6118, "Error volume scan");
                    break;

                case EErrCode.CommErrWithModuleBit23:
                    strErrCode = MultiLangBase<ml>.ml_string(6119, "Communication error with module");
                    break;

                case EErrCode.ArithmeticFailureBit24:
                    strErrCode = MultiLangBase<ml>.ml_string(6120, "Arithmetic failure");
                    break;

                case EErrCode.Scanning1DefectBit25:
                    strErrCode = MultiLangBase<ml>.ml_string(6121, "LC1 defective");
                    break;

                case EErrCode.Scanning2DefectBit26:
                    strErrCode = MultiLangBase<ml>.ml_string(6122, "LC2 defective");
                    break;

                case EErrCode.Scanning3DefectBit27:
                    strErrCode = MultiLangBase<ml>.ml_string(6123, "LC3 defective");
                    break;

                case EErrCode.SabotageContactBit29:
                    strErrCode = MultiLangBase<ml>.ml_string(6124, "Error by sabotage contact, device has been manipulated");
                    break;

                case EErrCode.MagneticManipulationBit30:
                    strErrCode = MultiLangBase<ml>.ml_string(6125, "Error by magnetic manipulation (too heavy moderation in LCx)");
                    break;

                default:
                    // Marking the value unknown lets GetTranslatedTexts add its bits to the
                    // hexadecimal entry.
                    isUnknownCode_ = true;
                    break;
            }

            // restore current culture info
            if (oldCulture != null)
                MultiLangBase<ml>.ml_UseCulture(oldCulture);

            return strErrCode;
        }


        #region IDataEnum<EErrCode> implementation - explicit implementations so only accessible through interface classes
        /// <summary>
        /// These explicit members are reachable only through the interface types.
        /// </summary>
        Type IDataEnum.EnumType
        {
            get { return typeof(EErrCode); }
        }

        /// <summary>
        /// None is the default value, exposed both here and through IDataEnum.
        /// </summary>
        public EErrCode EnumDefaultValue
        {
            get { return EErrCode.None; }
        }

        Enum IDataEnum.EnumDefaultValue
        {
            get { return EnumDefaultValue; }
        }

        /// <summary>
        /// Null gives an empty string. Other values are converted to a uint mask and passed to the
        /// EErrCode implementation.
        /// </summary>
        string IDataEnumTranslate.GetTranslatedEnumText(Enum enumValues_, CultureInfo culture_)
        {
            if ((enumValues_ == null) || enumValues_.Equals(null))
                return string.Empty;

            uint uiMask = Convert.ToUInt32(enumValues_);
            return (this as IDataEnumTranslate<EErrCode>).GetTranslatedEnumText((EErrCode)uiMask, culture_);
        }

        string IDataEnumTranslate.GetTranslatedEnumText(int iErrCodes_, CultureInfo culture_)
        {
            uint uiMask = (uint)iErrCodes_;
            return (this as IDataEnumTranslate<EErrCode>).GetTranslatedEnumText((EErrCode)uiMask, culture_);
        }

        string IDataEnumTranslate<EErrCode>.GetTranslatedEnumText(EErrCode errCodes_, CultureInfo culture_)
        {
            int numLines;
            // The line count is discarded, and the result holds all texts joined by newlines.
            return GetTranslatedTextLines(errCodes_, out numLines, culture_);
        }
        #endregion explicit implementation of IDataEnum<EErrCode> implementation - explicit implementations so only accessible through interface classes
    }
}
