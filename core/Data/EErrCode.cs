using System;

namespace Taldetec.Data
{
    /// <summary>
    /// Error flags of a meter, one bit each as the device reports them (bit number in the name).
    /// The names without a bit number are the same bits under the names some device families use.
    /// </summary>
    [Flags]
    public enum EErrCode : uint
    {
        None = 0x00000000,
        NoError = None,
        Ok = None,
        e000 = None,

        FlowDirectionIncorrectBit00 = 0x00000001,
        LeakageBit01 = 0x00000002,
        OperatingHoursExpiredBit02 = 0x00000004,
        HardwareFailureBit03 = 0x00000008,
        StoredFatalBit04 = 0x00000010,
        SupplyFlowSensorBrokenBit06 = 0x00000040,
        SupplyFlowSensorShortCircuitBit07 = 0x00000080,
        ReturnFlowSensorBrokenBit08 = 0x00000100,
        ReturnFlowSensorShortCircuitBit09 = 0x00000200,
        CommOptoTooOftenBit11 = 0x00000800,
        CommMBusTooOftenBit12 = 0x00001000,
        FlowTooBigBit13 = 0x00002000,
        LowPowerBit14 = 0x00004000,
        PowerOnResetBit15 = 0x00008000,
        RamErrorBit16 = 0x00010000,
        RomErrorBit17 = 0x00020000,
        DeviceNotInitialisedBit18 = 0x00040000,
        VolumeScanBit19 = 0x00080000,
        CommErrWithModuleBit23 = 0x00800000,
        ArithmeticFailureBit24 = 0x01000000,
        Scanning1DefectBit25 = 0x02000000,
        Scanning2DefectBit26 = 0x04000000,
        Scanning3DefectBit27 = 0x08000000,
        SabotageContactBit29 = 0x20000000,
        MagneticManipulationBit30 = 0x40000000,

        EFlow = HardwareFailureBit03,
        EOpticalScanning1Defective = Scanning1DefectBit25,
        EOpticalScanning2Defective = Scanning2DefectBit26,
        EOpticalScanning3Defective = Scanning3DefectBit27,
    }
}
