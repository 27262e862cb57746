/*
 * Defines option flags and result codes for checking whether new data items may be written to a
 * device, plus two hooks such a check relies on: one turns a raw number into an AlbatrosId, the
 * other judges one wished value against source and target item sets. Several plugins share the
 * result enum through their own alias names, which map onto the common values.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Actions.CheckDataCompatibility
{
    #region enums

    /// <summary>
    /// Values are distinct powers of two, so options combine with bitwise OR and are tested with a
    /// mask or HasFlag.
    /// </summary>
    [Flags]
    public enum ECheckFlags
    {
        None = 0,
        IgnoreMedium = 1,
        OkIfOnlyIdentificationNumberDifferent = 2,
        DoNotCheckPasswords = 4,
    };

    public enum ECheckDataCompatibilityErrors
    {
        None,

        /// <summary>
        /// Members without an explicit value count up from the one before, so Ignored restarts at 1
        /// and the list runs to IncompatibleDevice at 38; inserting or reordering a member shifts
        /// every later code.
        /// </summary>
        ExceptionWasThrown = 0x1000,
        Ignored = 1,
        DataSetIsNull,
        DifferentDeviceIdentification,
        TargetDeviceHasNotWalkbyMode,
        NotAllowedToWriteStatisticValues,
        NotAllowedToWriteTemperatureValues,
        NotAllowedToWriteReadonlyValues,
        AMRtoWalkbySwitchingNotPossible,
        NoYearlyModeWhenDisabledCutOffDate,
        NotAllowedDisabledCutOffDayByYearlyMode,
        FactorChangingNeedsSameAlgorithm,
        FactorChangingNeedsAlgorithm20x,
        FactorChangingNeedsAlgorithmWHE,
        KFactorFor20XAlgorithmOnly,
        InvalidDeviceIdentificationFound,
        NoKC2FWhenFarSensorPresent,
        NoKC2FWhenSingleSensorMode,
        SummerWinterSuppressionMustBeAllowed,
        DualSensorMustBeAllowed,
        K20xFactorMustBeInRange1_255,
        K20xFactorMustBeInRange1_999,
        CantIdentifyAlgorithm,
        NotCompatibleAlgorithm,
        ExpectedDeviceWithWirelessSupport,
        CantIdentifyWirelessMode,
        CantIdentifyFarSensor,
        CantIdentifyDualSensor,
        CantIdentifySummerAllowed,
        CantIdentifySummerWinterAnalyseBit,
        InconsistentDualSensorSetting,
        InconsistentSummerWinterSettings,
        NotPossibleToEnableWirelessMode,
        NotIdenticalFarSensorSetting,
        SummerSuppressionAllowedMustBeSame,
        NotCompatibleSummerWinterSettings,
        AskAboutWalkbyToAmrSwitch,
        MismatchingDeviceAndComputerDate,

        IncompatibleDevice,

        // names the caloric plugin (030) uses
        Undefined = None,
        Ok = None,
        MissingDeviceConfiguration = CantIdentifyDualSensor,
        MissingAlgorithmControl = CantIdentifyFarSensor,
        NotAllowedChangedSensorResolution = NotIdenticalFarSensorSetting,
        NotAllowedDualSensor = DualSensorMustBeAllowed,
        /// <summary>
        /// NotAllowedDualSensor and this name both equal DualSensorMustBeAllowed (19), so a
        /// returned value cannot tell them apart, and ToString on it may give any name sharing that
        /// value.
        /// </summary>
        NotAllowedSingleSensor = DualSensorMustBeAllowed,
        SensorTypeVsAlgorithmCompatibility = FactorChangingNeedsAlgorithmWHE,
        SensorTypeVsFarFlowCompatibility = NoKC2FWhenFarSensorPresent,
        SensorTypeSingleSensorVsAlgorithmCompatibility = NoKC2FWhenSingleSensorMode,
        OutOfRangeSingleSensorK20 = K20xFactorMustBeInRange1_255,
        OutOfRangeDualSensorK20 = K20xFactorMustBeInRange1_999,
        K20XVsWheDFS0Range = K20xFactorMustBeInRange1_255,
        K20XVsWheDFS3Range = K20xFactorMustBeInRange1_999,
        K20XVsAlgorithmCompatibility = FactorChangingNeedsAlgorithm20x,
        K20XAlgorithmIsNot20XType = KFactorFor20XAlgorithmOnly,
        AlgorithmIsNotTheSame = FactorChangingNeedsSameAlgorithm,
        AlgorithmDifferent = NotCompatibleAlgorithm,
        AlgorithmItemDoesNotExist = CantIdentifyAlgorithm,
        MissingSummerWinterAnalyseBit = CantIdentifySummerWinterAnalyseBit,
        MissingSummerSuppressionBit = CantIdentifySummerAllowed,
        SummerWinterWithoutSummerSuppression = SummerWinterSuppressionMustBeAllowed,
        SummerWinterAnalyseWithoutSummerSuppression = SummerWinterSuppressionMustBeAllowed,
        SummerSuppressionWithoutSummerWinter = SummerSuppressionAllowedMustBeSame,
        NotAllowedSummerWinter = NotCompatibleSummerWinterSettings,

        // verdicts per item the water plugin (033) gives
        NoErrors = None,
        /// <summary>
        /// These start at 0x2000, clear of the counted codes and of ExceptionWasThrown at 0x1000.
        /// </summary>
        Fail_NoDataWillBeSent = 0x2000,
        OK_ButDataItemWillBeChanged = 0x2001,
        OK_ButNewDataItemWillBeRemoved = 0x2002,
    };

    #endregion

    public interface ICreateAlbatrosId
    {
        AlbatrosId CreateAlbatrosId(ulong albatrosIdValue_);
    }

    public interface IDataItemChecker
    {
        /// <summary>
        /// Ok, NoErrors and Undefined all compare equal to None, so testing a result against any of
        /// them gives the same answer.
        /// </summary>
        ECheckDataCompatibilityErrors IsAllowedValue(DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_);
    }
}
