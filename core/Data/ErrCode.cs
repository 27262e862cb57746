/*
 * Converts error-code flag masks between EErrCode values, lists of single flags and plain integer
 * types, and renders a mask as readable text for debugging. Each integer input is cut to its low
 * 32 bits and cast to EErrCode. The conversions then meet in ToList or in the EErrCode-list
 * overload of ToErrCodeMask. The keepUnknownFlags_ switch decides whether bits with no named
 * EErrCode member are kept. MaskAllErrCodes combines 25 named error flags and serves
 * ErrCodeTranslatorBase as its default allowed set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Extensions;

namespace Taldetec.Data
{
    /// <summary>
    /// Stateless extension methods. Bits that MaskAllErrCodes leaves out are not translated by name
    /// by a default ErrCodeTranslatorBase instance.
    /// </summary>
    public static class ErrCode
    {
        //--- constants ----------------------------------------------------------------------------

        public const EErrCode MaskAllErrCodes = (EErrCode.FlowDirectionIncorrectBit00 | EErrCode.LeakageBit01 | EErrCode.OperatingHoursExpiredBit02 | EErrCode.HardwareFailureBit03 | EErrCode.StoredFatalBit04
                                               | EErrCode.SupplyFlowSensorBrokenBit06 | EErrCode.SupplyFlowSensorShortCircuitBit07 | EErrCode.ReturnFlowSensorBrokenBit08
                                               | EErrCode.ReturnFlowSensorShortCircuitBit09 | EErrCode.CommOptoTooOftenBit11 | EErrCode.CommMBusTooOftenBit12 | EErrCode.FlowTooBigBit13
                                               | EErrCode.LowPowerBit14 | EErrCode.PowerOnResetBit15 | EErrCode.RamErrorBit16 | EErrCode.RomErrorBit17 | EErrCode.DeviceNotInitialisedBit18
                                               | EErrCode.VolumeScanBit19 | EErrCode.CommErrWithModuleBit23 | EErrCode.ArithmeticFailureBit24 | EErrCode.Scanning1DefectBit25
                                               | EErrCode.Scanning2DefectBit26 | EErrCode.Scanning3DefectBit27 | EErrCode.SabotageContactBit29 | EErrCode.MagneticManipulationBit30);


        #region ToList
        //--- methods ------------------------------------------------------------------------------

        public static List<EErrCode> ToList(this EErrCode mask_, bool keepUnknownFlags_ = true)
        {
            // The empty list is returned for EErrCode.None, so callers get an empty list rather
            // than null.
            List<EErrCode> lstErrCodes = new List<EErrCode>();

            if (mask_ == EErrCode.None)
                return lstErrCodes;

            // GetIndividualFlags splits the mask. Any None entry in the result is removed so the
            // list holds only set error flags.
            lstErrCodes = mask_.GetIndividualFlags().ToList();
            lstErrCodes.Remove(EErrCode.None);

            if (!keepUnknownFlags_)
            {
                // Iterating over a copy lets entries be removed from lstErrCodes, because removing
                // from the list being enumerated would throw InvalidOperationException.
                List<EErrCode> lstErrCodesToDelete = new List<EErrCode>(lstErrCodes);
                foreach (EErrCode errCode in lstErrCodesToDelete)
                {
                    // A flag is dropped when EErrCode has no member with exactly that value.
                    if (!Enum.IsDefined(typeof(EErrCode), (uint) errCode))
                        lstErrCodes.Remove(errCode);
                }
            }

            return lstErrCodes;
        }

        /// <summary>
        /// Only the low 32 bits are kept, so 0x100000005 becomes 0x00000005, and the higher bits
        /// are discarded without notice.
        /// </summary>
        public static List<EErrCode> ToErrCodeList(ulong ui64Mask_, bool keepUnknownFlags_ = true)
        {
            uint uiMask = (uint)(ui64Mask_ & 0xffffffff);
            return uiMask.ToErrCodeList(keepUnknownFlags_);
        }

        /// <summary>
        /// Negative values keep their low 32 bits as a bit pattern, so -1 gives 0xFFFFFFFF.
        /// </summary>
        public static List<EErrCode> ToErrCodeList(long i64Mask_, bool keepUnknownFlags_ = true)
        {
            uint uiMask = (uint) (i64Mask_ & 0xffffffff);
            return uiMask.ToErrCodeList(keepUnknownFlags_);
        }

        public static List<EErrCode> ToErrCodeList(this uint uiMask_, bool keepUnknownFlags_ = true)
        {
            return ((EErrCode)uiMask_).ToList(keepUnknownFlags_);
        }

        /// <summary>
        /// The int is reinterpreted bit for bit, so a set sign bit stays as the top bit of the
        /// mask.
        /// </summary>
        public static List<EErrCode> ToErrCodeList(this int iMask_, bool keepUnknownFlags_ = true)
        {
            return ((EErrCode)iMask_).ToList(keepUnknownFlags_);
        }

        /// <summary>
        /// ORs every listed flag into one mask, so duplicates are harmless, and a null or empty
        /// list gives EErrCode.None. With keepUnknownFlags_ false, values matching no named member
        /// are skipped, including combined values of several flags.
        /// </summary>
        public static EErrCode ToErrCodeMask(this IEnumerable<EErrCode> list_, bool keepUnknownFlags_ = true)
        {
            EErrCode eMask = EErrCode.None;

            if (list_ == null)
                return eMask;

            foreach (EErrCode errCode in list_)
            {
                if (keepUnknownFlags_ || Enum.IsDefined(typeof(EErrCode), (uint)errCode))
                    eMask |= errCode;
            }

            return eMask;
        }

        public static EErrCode ToErrCodeMask(this IEnumerable<ulong> list_, bool keepUnknownFlags_ = true)
        {
            EErrCode eMask = EErrCode.None;

            if (list_ == null)
                return eMask;

            foreach (ulong errCode in list_)
            {
                // Values wider than 32 bits lose their high part before the defined-check, so
                // 0x100000001 is treated as 0x00000001.
                uint uiErrCode = (uint)(errCode & 0xffffffff);
                EErrCode eErrCode = (EErrCode) uiErrCode;
                if (keepUnknownFlags_ || Enum.IsDefined(typeof(EErrCode), uiErrCode))
                    eMask |= eErrCode;
            }

            return eMask;
        }

        public static EErrCode ToErrCodeMask(this IEnumerable<long> list_, bool keepUnknownFlags_ = true)
        {
            EErrCode eMask = EErrCode.None;

            if (list_ == null)
                return eMask;

            foreach (long lErrCode in list_)
            {
                // Same truncation as the ulong overload, so a negative long keeps only its low 32
                // bits.
                uint uiErrCode = (uint)(lErrCode & 0xffffffff);
                EErrCode eErrCode = (EErrCode)uiErrCode;
                if (keepUnknownFlags_ || Enum.IsDefined(typeof(EErrCode), uiErrCode))
                    eMask |= eErrCode;
            }

            return eMask;
        }

        public static EErrCode ToErrCodeMask(this IEnumerable<uint> list_, bool keepUnknownFlags_ = true)
        {
            EErrCode eMask = EErrCode.None;

            if (list_ == null)
                return eMask;

            // Null is handled here before Cast, which would throw on a null source. Each value is
            // then treated as an EErrCode by the EErrCode overload.
            return list_.Cast<EErrCode>().ToErrCodeMask(keepUnknownFlags_);
        }

        public static EErrCode ToErrCodeMask(this IEnumerable<int> list_, bool keepUnknownFlags_ = true)
        {
            EErrCode eMask = EErrCode.None;

            if (list_ == null)
                return eMask;

            foreach (int iErrCode in list_)
            {
                // Negative ints are taken as their unsigned bit pattern, so -2147483648 becomes
                // 0x80000000.
                uint uiErrCode = (uint)iErrCode;
                EErrCode eErrCode = (EErrCode)uiErrCode;
                if (keepUnknownFlags_ || Enum.IsDefined(typeof(EErrCode), uiErrCode))
                    eMask |= eErrCode;
            }

            return eMask;
        }
        #endregion ToList


        /// <summary>
        /// Builds a " | "-separated list of flag names, giving "A | B" for two flags. None entries
        /// are skipped, and the result is an empty string when no flag remains.
        /// </summary>
        public static string ToDebugString(this EErrCode errCodes_)
        {
            string str = string.Empty;

            IEnumerable<EErrCode> lstErrCodes = errCodes_.GetIndividualFlags();
            foreach (EErrCode errCode in lstErrCodes)
            {
                if (errCode == EErrCode.None)
                    continue;

                string strErrName = string.Empty;

                try
                {
                    // GetName can throw ArgumentException for a value without a name. The catch
                    // then shows the value as eight hex digits, so 1024 appears as 0x00000400.
                    strErrName = errCode.GetName(true);
                }
                catch (ArgumentException)
                {
                    strErrName = string.Format("0x{0:X8}", errCode.ToUInt32(true));
                }

                if (!string.IsNullOrEmpty(str))
                    str += " | ";
                str += strErrName;
            }

            return str;
        }
    }
}
