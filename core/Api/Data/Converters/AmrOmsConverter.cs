using System;

using Taldetec.Api.MultiLang;
using Taldetec.Api.Extensions;

/// <summary>
/// AMR/OMS Converter class - an extension class for the taldetec converter.
/// </summary>
namespace Taldetec.Api.Data.Converters
{
    /// <summary>
    /// Turns a device's radio configuration bits into localized mode and system names.
    /// </summary>
    public static class AmrOmsConverter
    {
        /// <summary>
        /// Converts the Radio configuration settings value of the reading device
        /// to a string configuration representation, if the catch mode create by the device.
        /// Is the radio system AMR or OMS.
        /// </summary>
        /// <param name="rfConfig_">Radio configuration enum.</param>
        public static string RadioMode(int rfConfig_)
        {
            // S-Mode is reported only when every bit of the SMode flag is set; anything else
            // counts as C-Mode.
            bool _isAMR = rfConfig_.AreAllBitsSet((int) ERfConfig.SMode);
            if (_isAMR)
            {
                return MultiLangBase<ml>.ml_string(6, "S-Mode");
            }

            return MultiLangBase<ml>.ml_string(7, "C-Mode");
        }

        /// <summary>
        /// Radios the system.
        /// </summary>
        /// <param name="rfConfig_">Radio configuration enum.</param>
        /// <param name="hasWalkBy_">if set to <c>true</c> [has walk by].</param>
        public static string RadioSystem(int rfConfig_, bool hasWalkBy_)
        {
            bool _isAMR = true;
            if (!rfConfig_.AreAllBitsSet((int)ERfConfig.SMode))
            {
                _isAMR = false;
            }

            string radioAMR;
            // The version is chosen from two bits. AmrStandardType without BackBpokNetEngine gives
            // the 4.2 or month-history names, and BackBpokNetEngine without AmrStandardType gives
            // the 6.0 or 7-day names.
            if (!rfConfig_.AreAllBitsSet((int)ERfConfig.BackBpokNetEngine) && rfConfig_.AreAllBitsSet((int)ERfConfig.AmrStandardType))
            {
                if (_isAMR)
                {
                    if (hasWalkBy_)
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(4, "AMR-S (4.2) + walk-by");
                    }
                    else
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(347, "AMR-S (4.2)");
                    }
                }
                else
                {
                    if (hasWalkBy_)
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(2, "AMR-C (month hist.) + walk-by");
                    }
                    else
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(8, "AMR-C (month hist.)");
                    }
                }
            }
            else if (rfConfig_.AreAllBitsSet((int)ERfConfig.BackBpokNetEngine) && !rfConfig_.AreAllBitsSet((int)ERfConfig.AmrStandardType))
            {
                if (_isAMR)
                {
                    if (hasWalkBy_)
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(5, "AMR-S (6.0) + walk-by");
                    }
                    else
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(348, "AMR-S (6.0)");
                    }
                }
                else
                {
                    if (hasWalkBy_)
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(3, "AMR-C (7-day hist.) + walk-by");
                    }
                    else
                    {
                        radioAMR = MultiLangBase<ml>.ml_string(9, "AMR-C (7-day hist.)");
                    }
                }
            }
            else if (rfConfig_.AreAllBitsSet((int)ERfConfig.BackBpokNetEngine) && rfConfig_.AreAllBitsSet((int)ERfConfig.AmrStandardType))
            {
                if (hasWalkBy_)
                {
                    radioAMR = MultiLangBase<ml>.ml_string(349, "walk-by");
                }
                else
                {
                    radioAMR = MultiLangBase<ml>.ml_string(183, "without radio");
                }
            }
            else
            {
                // With neither bit set, the result is always "without radio", even when hasWalkBy_
                // is true.
                radioAMR = MultiLangBase<ml>.ml_string(183, "without radio");
            }
            return radioAMR;
        }

        /// <summary>
        /// Converts the Radio configuration settings value of the reading device
        /// to a string configuration representation, if the catch mode create by the device.
        /// Is the radio system AMR or OMS.
        /// </summary>
        /// <param name="rfConfig_">Radio configuration enum.</param>
        public static string RadioSystemAmr(int rfConfig_)
        {
            // SMode is forced on so the S-variant names are picked; walk-by is inferred from the
            // both-bits case.
            int amrRfConfig = rfConfig_.SetBits((int)ERfConfig.SMode);
            bool hasWalkBy = false;
            if (rfConfig_.AreAllBitsSet((int)ERfConfig.BackBpokNetEngine) && rfConfig_.AreAllBitsSet((int)ERfConfig.AmrStandardType))
            {
                hasWalkBy = true;
            }

            // ReSharper disable once TailRecursiveCall
            return RadioSystem(amrRfConfig, hasWalkBy);
        }

        /// <summary>
        /// Converts the Radio configuration settings value of the reading device
        /// to a string configuration representation, if the catch mode create by the device.
        /// Is the radio system AMR or OMS.
        /// </summary>
        /// <param name="rfConfig_">Radio configuration enum.</param>
        public static string RadioSystemOmsOnly(int rfConfig_)
        {
            // SMode is cleared so the C-variant names are picked, and walk-by is always off.
            int omsRfConfig = rfConfig_.ClearBits((int)ERfConfig.SMode);

            // ReSharper disable once TailRecursiveCall
            return RadioSystem(omsRfConfig, false);
        }

        /// <summary>
        /// Radios the system amr wb.
        /// </summary>
        /// <param name="rfConfig_">Radio configuration enum.</param>
        public static string RadioSystemAmrWb(int rfConfig_)
        {
            int amrRfConfig = rfConfig_.SetBits((int)ERfConfig.SMode);

            // ReSharper disable once TailRecursiveCall
            return RadioSystem(amrRfConfig, true);
        }

        /// <summary>
        /// Radios the system oms wb.
        /// </summary>
        /// <param name="rfConfig_">Radio configuration enum.</param>
        public static string RadioSystemOmsWb(int rfConfig_)
        {
            int omsRfConfig = rfConfig_.ClearBits((int)ERfConfig.SMode);

            // ReSharper disable once TailRecursiveCall
            return RadioSystem(omsRfConfig, true);
        }
    }
}
