/*
 * Registers named variables of the Caloric 5.5 MSP device, each with a fixed address and size, and
 * supplies the address ranges to read from the device. AddMemoryAllocation overrides a hook of the
 * base allocation class and adds one description per variable through Add. The ReadDescription
 * property hands out a Caloric5p5MSPReadDescription. Its seven RAM ranges together cover every
 * address registered here, and each range ends at its last variable's address plus that variable's
 * size. A variable that is added or moved here needs a matching range there, or it lies outside
 * every listed range.
 */
using Taldetec.Plugins.Device.Memory;
namespace Taldetec.Plugins.Device.caloric.Memory
{
    /// <summary>
    ///The class deciding the variable names and memory locations of Caloric 5.5 MSP device_. It is derived from <see cref="Caloric5MemoryAllocationFix"/>
    /// </summary>
    public class Caloric5p5MSPMemoryAllocation : Caloric5MemoryAllocationFix
    {
        /// <summary>
        /// Each entry gives a name, a start address and a size. The sizes follow the name prefix: b
        /// names take 1, w names 2, most x names 3, R_xCustomerLocation takes 4 and R_UHR_SEC takes
        /// 5. Addresses rise down the list but leave gaps, so the entries are not packed back to
        /// back.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // for the variables with individual variable name and memory_
            Add(new MemoryAllocatorDescription("R_wOMSTransmitPeriode", 0x18C2, 2));
            // R_UHR_SEC is 5 wide, so it covers 0x1C0F to 0x1C13. The read range for this block
            // starts at the same 0x1C0F and ends at 0x1C62, which is R_wRFSynchronousTimer at
            // 0x1C60 plus 2.
            Add(new MemoryAllocatorDescription("R_UHR_SEC", 0x1C0F, 5));
            Add(new MemoryAllocatorDescription("R_wIrdaCommunicationCredit", 0x1C2C, 2));
            Add(new MemoryAllocatorDescription("R_wRFSynchronousTimer", 0x1C60, 2));
            Add(new MemoryAllocatorDescription("R_wMeasureRoomTemp", 0x1E22, 2));
            Add(new MemoryAllocatorDescription("R_wMeasureHeatingTemp", 0x1E24, 2));
            // The two 3-wide consumption values sit 4 apart, at 0x4400 and 0x4404, so the address
            // after each one (0x4403 and 0x4407) is not registered.
            Add(new MemoryAllocatorDescription("R_xCompleteConsumptionValue", 0x4400, 3));
            Add(new MemoryAllocatorDescription("R_xCurrentConsumptionValue", 0x4404, 3));
            Add(new MemoryAllocatorDescription("R_wNetworkAddress", 0x4408, 2));
            Add(new MemoryAllocatorDescription("R_wRFConfiguration", 0x4430, 2));
            Add(new MemoryAllocatorDescription("R_bDOWWOWB", 0x4431, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDaysPerSaison", 0x4432, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDelayDays", 0x4433, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyStartHour", 0x4434, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyStopHour", 0x4435, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyAverageTransmitPeriode", 0x4436, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDayCount", 0x4437, 1));
            Add(new MemoryAllocatorDescription("R_bOMSDOWWOWB", 0x443B, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyDaysPerSaison", 0x443C, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyDelayDays", 0x443D, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyStartHour", 0x443E, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyStopHour", 0x443F, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyAverageTransmitPeriode", 0x4440, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbySaisonsLeft", 0x4445, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbySaisonsLeft", 0x4449, 1));
            Add(new MemoryAllocatorDescription("R_wCutOffDate", 0x4450, 2));
            Add(new MemoryAllocatorDescription("R_wDeviceConfiguration", 0x4454, 2));
            Add(new MemoryAllocatorDescription("R_wBCDBewertungsfaktorKC", 0x4456, 2));
            Add(new MemoryAllocatorDescription("R_wBCDBewertungsfaktorKQ", 0x4458, 2));
            Add(new MemoryAllocatorDescription("R_wBCDBewertungsfaktorKCHF", 0x445A, 2));
            Add(new MemoryAllocatorDescription("R_wBewertungsfaktorKCHF", 0x445C, 2));
            Add(new MemoryAllocatorDescription("R_wBewertungsfaktorKCdivKCHF", 0x445E, 2));
            Add(new MemoryAllocatorDescription("R_wSummerWinterAnalyse", 0x4460, 2));
            Add(new MemoryAllocatorDescription("R_wKValue", 0x4462, 2));
            Add(new MemoryAllocatorDescription("R_xCustomerLocation", 0x4466, 4));
            Add(new MemoryAllocatorDescription("R_wUserID", 0x447A, 2));
            Add(new MemoryAllocatorDescription("R_wUserPassword", 0x447C, 2));
            // The fourteen difference values run from 15 down to 02 at rising addresses 2 apart:
            // 0x447E plus 14 times 2 gives 0x449A, exactly where R_xLastCutOffValue begins.
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue15", 0x447E, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue14", 0x4480, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue13", 0x4482, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue12", 0x4484, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue11", 0x4486, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue10", 0x4488, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue09", 0x448A, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue08", 0x448C, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue07", 0x448E, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue06", 0x4490, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue05", 0x4492, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue04", 0x4494, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue03", 0x4496, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue02", 0x4498, 2));
            // The second cut-off value ends at 0x449D plus 3, which is 0x44A0, the end address of
            // the read range that starts at 0x4400.
            Add(new MemoryAllocatorDescription("R_xLastCutOffValue", 0x449A, 3));
            Add(new MemoryAllocatorDescription("R_xPreviousYearCutOffValue", 0x449D, 3));
            Add(new MemoryAllocatorDescription("R_xLastMonthConsumption", 0x44CA, 3));
            // The day values run from 07 down to 01 in steps of 3: 0x44CD, 0x44D0 and so on up to
            // 0x44DF, whose last byte is 0x44E1.
            Add(new MemoryAllocatorDescription("R_xDayValue07", 0x44CD, 3));
            Add(new MemoryAllocatorDescription("R_xDayValue06", 0x44D0, 3));
            Add(new MemoryAllocatorDescription("R_xDayValue05", 0x44D3, 3));
            Add(new MemoryAllocatorDescription("R_xDayValue04", 0x44D6, 3));
            Add(new MemoryAllocatorDescription("R_xDayValue03", 0x44D9, 3));
            Add(new MemoryAllocatorDescription("R_xDayValue02", 0x44DC, 3));
            Add(new MemoryAllocatorDescription("R_xDayValue01", 0x44DF, 3));
            Add(new MemoryAllocatorDescription("R_wLastCutOffDate", 0x44E6, 2));
            Add(new MemoryAllocatorDescription("R_wDateOfLastMonthEnd", 0x44EA, 2));
            Add(new MemoryAllocatorDescription("R_wDaysOfOperation", 0x44F8, 2));
            // The two battery bytes are adjacent, and R_bBatteryWarnTime at 0x4500 plus 1 gives
            // 0x4501, the end of the range that starts at 0x44CA.
            Add(new MemoryAllocatorDescription("R_bBatteryLifeTime", 0x44FF, 1));
            Add(new MemoryAllocatorDescription("R_bBatteryWarnTime", 0x4500, 1));
            // The max and min season entries each form a block of value, date and counter in steps
            // of 2. The min block starts 8 after the max block, at 0x45CA against 0x45C2.
            Add(new MemoryAllocatorDescription("R_wLastSaisonMaxTemp", 0x45C2, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonMaxTempDate", 0x45C4, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonTempMaxCounter", 0x45C6, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonMinTemp", 0x45CA, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonMinTempDate", 0x45CC, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonTempMinCounter", 0x45CE, 2));
            Add(new MemoryAllocatorDescription("R_wErrorCode", 0x4622, 2));
            Add(new MemoryAllocatorDescription("R_wErrorDate", 0x4624, 2));
            Add(new MemoryAllocatorDescription("R_wChecksum", 0x462E, 2));
            Add(new MemoryAllocatorDescription("R_wOpenDate1", 0x463A, 2));
            Add(new MemoryAllocatorDescription("R_wOpenDate2", 0x463C, 2));
            Add(new MemoryAllocatorDescription("R_wOpenDate3", 0x463E, 2));
            Add(new MemoryAllocatorDescription("R_wInstallationDate", 0x4642, 2));
            Add(new MemoryAllocatorDescription("R_bAlgorithmControl", 0x465E, 1));
            Add(new MemoryAllocatorDescription("R_bMWLCount", 0x4682, 1));
            Add(new MemoryAllocatorDescription("R_bManipulationCounter", 0x4683, 1));
            // R_bManufacturerConfiguration lies far above the other entries, so it gets its own
            // one-byte read range, 0x4954 to 0x4955.
            Add(new MemoryAllocatorDescription("R_bManufacturerConfiguration", 0x4954, 1));
        }

        /// <summary>
        /// Each get builds a new Caloric5p5MSPReadDescription, so two reads of the property return
        /// different objects.
        /// </summary>
        public override ReadDescriptionCollection ReadDescription
        {
            get
            {
                return new Caloric5p5MSPReadDescription();
            }
        }

        ReadDescriptionCollection _readDescription = new Caloric5p5MSPReadDescription();
    }
}
