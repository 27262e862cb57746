/*
 * Gives the caloric write generator its own names for existing EDataItem ids, covering the
 * configuration containers, their coded forms and their single bits. Nothing is computed: every
 * member is a compile-time alias, so each use compiles to the EDataItem value on its right and
 * compares equal to it anywhere.
 */
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.caloric.Data
{
    /// <summary>
    /// Ids of the caloric configuration containers and of their bits, named as the caloric write
    /// generator handles them; each is the id of the item the caloric data items are built with.
    /// </summary>
    public static class CaloricDataItem
    {
        #region device configuration (R_wDeviceConfiguration)

        /// <summary>
        /// The device configuration container has two ids here, aliasing CaloricUserBitsR and
        /// CaloricUserBitsIW. Code that picks one of them must not expect it to compare equal to
        /// the other.
        /// </summary>
        public const EDataItem DeviceConfigurationRConfigurationBits = EDataItem.CaloricUserBitsR;
        public const EDataItem DeviceConfigurationIwConfigurationBits = EDataItem.CaloricUserBitsIW;

        // dual sensor bit: writable and as read from the device
        public const EDataItem DeviceConfigurationBitDcALDualSensor = EDataItem.DualSensorW;
        /// <summary>
        /// The pairing runs crosswise by name: the DcAL constant aliases DualSensorW and the DcWH
        /// constant aliases DualSensorR, so choose by the right-hand member.
        /// </summary>
        public const EDataItem DeviceConfigurationBitDcWHDualSensor = EDataItem.DualSensorR;

        // the other bits of the container, in bit order 0x0001, 0x0004, 0x0010 .. 0x1000
        public const EDataItem DeviceConfigurationBitDcPressureCorrection = EDataItem.DC_WHEEL_COUNTER_BEHAVIOR;
        /// <summary>
        /// Left-hand names and aliased members do not match in wording; for example,
        /// DcOperatingResource is DC_SLEEP_MODE. Finding the uses of a bit therefore means
        /// searching for the EDataItem member as well as the constant.
        /// </summary>
        public const EDataItem DeviceConfigurationBitDcOperatingResource = EDataItem.DC_SLEEP_MODE;
        public const EDataItem DeviceConfigurationBitDcABeta = EDataItem.SingleSensorWithStart;
        public const EDataItem DeviceConfigurationBitDcTimeToSwitch = EDataItem.DC_INSTALL_ON_SABOTAGE_CONTACT;
        public const EDataItem DeviceConfigurationBitDcPulseRelation = EDataItem.DC_SABOTAGE_CONTACT_ON;
        public const EDataItem DeviceConfigurationBitDcPulser = EDataItem.SUPPRESS_BATTERY_WARNING;
        public const EDataItem DeviceConfigurationBitDcResetVolume = EDataItem.SummerWinter;
        public const EDataItem DeviceConfigurationBitDcCutoffDate = EDataItem.SummerValues;
        public const EDataItem DeviceConfigurationBitDcSummerWinterClockChange = EDataItem.DC_SHOW_PLAIN_TEXT_OPEN;
        public const EDataItem DeviceConfigurationBitDcConfigurationMode = EDataItem.SUPPRESS_VALUE_DURING_ERROR;
        public const EDataItem DeviceConfigurationBitDcFarSensor = EDataItem.SuppressDisplayOfKValue;

        #endregion

        #region summer/winter analyse (R_wSummerWinterAnalyse)

        /// <summary>
        /// The analysis has three ids: the IW container and separate R and W coded forms. They are
        /// distinct values, so each must be handled on its own.
        /// </summary>
        public const EDataItem SummerWinterAnalyseIwBitsContainer = EDataItem.SUMMER_WINTER_ANALYSE_I_W;
        public const EDataItem SummerWinterAnalyseRBitsCoded = EDataItem.SUMMER_WINTER_ANALYSE_BITS_CODED_R;
        public const EDataItem SummerWinterAnalyseWBitsCoded = EDataItem.SUMMER_WINTER_ANALYSE_BITS_CODED_W;

        // the month bits of the container, January to December
        public const EDataItem DeviceConfigurationBitSwAImpulseValue = EDataItem.SUMMER_WINTER_BIT_01;
        /// <summary>
        /// These constants carry DeviceConfiguration in their names yet alias SUMMER_WINTER_BIT_01
        /// to SUMMER_WINTER_BIT_12 in order, so the twelfth constant is the last bit of the
        /// analysis container.
        /// </summary>
        public const EDataItem DeviceConfigurationBitSwABetaMin = EDataItem.SUMMER_WINTER_BIT_02;
        public const EDataItem DeviceConfigurationBitSwCO2EquivalentValue = EDataItem.SUMMER_WINTER_BIT_03;
        public const EDataItem DeviceConfigurationBitSwSWWarmWaterTemperature = EDataItem.SUMMER_WINTER_BIT_04;
        public const EDataItem DeviceConfigurationBitSwSWDeltaThetaExt = EDataItem.SUMMER_WINTER_BIT_05;
        public const EDataItem DeviceConfigurationBitSwSWTimeStart = EDataItem.SUMMER_WINTER_BIT_06;
        public const EDataItem DeviceConfigurationBitSwSWTimeStop = EDataItem.SUMMER_WINTER_BIT_07;
        public const EDataItem DeviceConfigurationBitSwSWFlowTemp = EDataItem.SUMMER_WINTER_BIT_08;
        public const EDataItem DeviceConfigurationBitSwChWH = EDataItem.SUMMER_WINTER_BIT_09;
        public const EDataItem DeviceConfigurationBitSwMeteringSW = EDataItem.SUMMER_WINTER_BIT_10;
        public const EDataItem DeviceConfigurationBitSwMeteringWH = EDataItem.SUMMER_WINTER_BIT_11;
        public const EDataItem DeviceConfigurationBitSwWHCutoffDate = EDataItem.SUMMER_WINTER_BIT_12;

        #endregion
    }
}
