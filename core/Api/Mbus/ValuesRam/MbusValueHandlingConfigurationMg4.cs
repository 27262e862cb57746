/*
 * Holds one RAM configuration byte and translates its device bit layout into the
 * EHandlingConfigurationM4 flag layout used for display. Bits2Value maps single device bits to
 * single flags and reads bits 2-3 as one two-bit measuring period field; Value2Bits throws, so
 * only the device-to-display direction is available.
 */
using System;
using Taldetec.Api.Mbus.Attributes;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesRam
{
    /// <summary>
    /// Value class for RAM configurations bits
    /// </summary>
    public class MbusValueHandlingConfigurationMg4: MbusValueInteger, IBitsValue
    {
        /// <summary>
        /// Create new instance with one byte
        /// </summary>
        public MbusValueHandlingConfigurationMg4(byte dataValue): base(1, dataValue, 0)
        {
        }

        #region implementation of MbusValue
        /// <summary>
        /// Translatable name of value
        /// </summary>
        public override string Name { get { return "HandlingConfigurationMg4"; } }
        /// <summary>
        /// Measure unit for value
        /// </summary>
        public override string MeasureUnit { get { return string.Empty; } }
        /// <summary>
        /// Measure unit in long format
        /// </summary>
        public override string MeasureUnitLong { get { return string.Empty; } }
        /// <summary>
        /// Object identification
        /// </summary>
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.RamHandlingConfigurationM4; } }
        #endregion

        #region implementation og IBitsValue
        /// <summary>
        /// Convert bits with board meanings to visible values
        /// (e.g. 1 = ImpulseBetweenReading, 2= Vfix) 
        /// </summary>
        /// <param name="deviceBits"></param>
        /// <returns></returns>
        public int Bits2Value(int deviceBits)
        {
            // Default is zero, so each test below ORs one more flag into an empty set.
            EHandlingConfigurationM4 result = EHandlingConfigurationM4.Default;
            if ((deviceBits & 1) > 0) { result |= EHandlingConfigurationM4.AssemblyInLead; }
            if ((deviceBits & 2) > 0) { result |= EHandlingConfigurationM4.SensorCrossed; }
            // Bits 2-3 form one field rather than two flags; the value 00 still yields a flag,
            // MeasuringPeriod1min, through the else branch.
            if ((deviceBits & 0x0C) > 0) // mask 00 00 11 00 = 0x0C = 12
            {
                // Example: deviceBits 0x05 gives (0x05 & 0x0C) >> 2 = 1, so MeasuringPeriod2min
                // (32) joins AssemblyInLead (2) from bit 0 and the method returns 34.
                int measPeriodMask = (deviceBits & 0x0C) >> 2;
                if (measPeriodMask == 1) { result |= EHandlingConfigurationM4.MeasuringPeriod2min; }
                else if (measPeriodMask == 2) { result |= EHandlingConfigurationM4.MeasuringPeriod4min; }
                else if (measPeriodMask == 3) { result |= EHandlingConfigurationM4.MeasuringPeriod20sec; }
            }
            else { result |= EHandlingConfigurationM4.MeasuringPeriod1min; }

            if ((deviceBits & 16) > 0) { result |= EHandlingConfigurationM4.ManualDisplayLoop; }
            if ((deviceBits & 32) > 0) { result |= EHandlingConfigurationM4.VolumeDisplayWithArrowDown; }
            if ((deviceBits & 64) > 0) { result |= EHandlingConfigurationM4.NoCalendarByDeadline; }
            if ((deviceBits & 128) > 0) { result |= EHandlingConfigurationM4.LongKeysPressShowMonthValue; }

            // Only the low eight device bits are tested; higher bits of deviceBits never reach the
            // result.
            return (int)result;
        }

        public int Value2Bits(int bits)
        {
            // Any call throws, so flag values cannot be turned back into device bits here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Flag values do not match device bit positions; Bits2Value sets exactly one of the four
        /// MeasuringPeriod flags.
        /// </summary>
        [Flags]
        public enum EHandlingConfigurationM4 : int
        {
            Default = 0,
            AssemblyInLead = 2,
            SensorCrossed = 8,
            MeasuringPeriod1min = 16,
            MeasuringPeriod2min = 32,
            MeasuringPeriod4min = 64,
            MeasuringPeriod20sec = 128,
            ManualDisplayLoop = 512,
            VolumeDisplayWithArrowDown = 2048,
            NoCalendarByDeadline = 4096,
            LongKeysPressShowMonthValue = 8192,
        }
        #endregion

    }
}
