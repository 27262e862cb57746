/*
 * Declares the memory layout of one device variant as a list of named regions, each given by a
 * start address and a byte length. It does this by overriding a hook of
 * Caloric5MemoryAllocationFix and passing every region to the inherited Add. Several names share
 * one start address, and some larger regions enclose smaller named ones, so one byte range can
 * often be reached under more than one name. The class also supplies its matching read description
 * through an overridden property backed by a field created with the object. When
 * AddMemoryAllocation runs, and what Add keeps, is decided by the base class rather than here.
 */
namespace Taldetec.Plugins.Device.caloric.Memory
{
    /// <summary>
    /// Only two members are overridden here: the region list and the read description. Any other
    /// behaviour comes from Caloric5MemoryAllocationFix. ReadDescription returns a field filled by
    /// an instance field initializer, and C# runs such initializers before the base constructor
    /// body, so the property already returns the instance even if the base constructor calls it.
    /// </summary>
    public class Caloric5p5MemoryAllocationV1 : Caloric5MemoryAllocationFix
    {
        /// <summary>
        /// Each Add call receives a new MemoryAllocatorDescription built from a name, a first
        /// address and a length in bytes. A region covers its start up to, but not including, start
        /// plus length: R_xLCDMEM at 0x0091 with length 0x06 covers 0x0091 through 0x0096. The
        /// calls run in nondecreasing address order from 0x0051 up to 0x8017, which keeps
        /// neighbouring and overlapping entries next to each other. Whether duplicate names or
        /// overlapping ranges are rejected is up to Add in the base class.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // The two entries below 0x0200 stand apart from the packed block that follows;
            // R_bSCFI1 is a single byte at 0x0051.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSCFI1", 0x0051, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLCDMEM", 0x0091, 0x06));
            // From 0x0200 on, most entries are packed back to back, each start being the previous
            // start plus its length: R_wDeviceConfiguration at 0x0200 plus 2 gives R_wCutOffDate
            // at 0x0202. Every R_b entry in this list has length 1 and most R_w entries have
            // length 2. When inserting a field, move the start of every later packed entry by its
            // length, or the ranges will collide.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDeviceConfiguration", 0x0200, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wCutOffDate", 0x0202, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wUserID", 0x0204, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wNetworkAddress", 0x0206, 0x02));
            // Two single-byte values at 0x0208 and 0x0209 sit between the 2-byte entries, which
            // puts the next 2-byte entry, R_wChecksumSecret, on the even address 0x020A.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSabotageDetectionDelay", 0x0208, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSabotageEndSleepmodDelay", 0x0209, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wChecksumSecret", 0x020A, 0x02));
            // The five entries from 0x020C to 0x0215 are all 2 bytes: 0x020C + 5 × 2 = 0x0216, the
            // start of R_wSummerWinterAnalyse.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wBCDBewertungsfaktorKC", 0x020C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wBCDBewertungsfaktorKQ", 0x020E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wBCDBewertungsfaktorKCHF", 0x0210, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wBewertungsfaktorKCHF", 0x0212, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wBewertungsfaktorKCdivKCHF", 0x0214, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSummerWinterAnalyse", 0x0216, 0x02));
            // R_wKQValue and R_wKValue both cover 0x0218–0x0219, so either name reaches the same
            // two bytes. Moving one of these entries without the other would split what is now a
            // single range.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wKQValue", 0x0218, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wKValue", 0x0218, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wOMSTransmitPeriode", 0x021A, 0x02));
            // R_wRFConfiguration spans 0x021C–0x021D and fully contains the two single bytes that
            // follow, R_bFUNKPARA at 0x021C and R_bDOWWOWB at 0x021D, so a write through the
            // 2-byte name changes both.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFConfiguration", 0x021C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bFUNKPARA", 0x021C, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bDOWWOWB", 0x021D, 0x01));
            // From 0x021E to 0x022D every entry is one byte long, so sixteen consecutive bytes are
            // each named on their own: 0x021E + 0x10 = 0x022E, where R_xAESKey starts.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWalkbyDayCount", 0x021E, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWalkbyDelayDays", 0x021F, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFTimer", 0x0220, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWalkbyDaysPerSaison", 0x0221, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWalkbySaisonsLeft", 0x0222, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWalkbyStartHour", 0x0223, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWalkbyStopHour", 0x0224, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWalkbyAverageTransmitPeriode", 0x0225, 0x01));
            // The R_bOMS entries from 0x0226 to 0x022C have their own bytes and do not overlap the
            // similarly suffixed entries at 0x021D–0x0225. A change to one of them leaves its
            // counterpart untouched.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSDOWWOWB", 0x0226, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSWalkbyDelayDays", 0x0227, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSWalkbyDaysPerSaison", 0x0228, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSWalkbySaisonsLeft", 0x0229, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSWalkbyStartHour", 0x022A, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSWalkbyStopHour", 0x022B, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSWalkbyAverageTransmitPeriode", 0x022C, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOMSMask4StatusTelegram", 0x022D, 0x01));
            // R_xAESKey is 0x10 = 16 bytes, covering 0x022E–0x023D. R_xCustomerLocation then takes
            // the next four bytes, 0x023E–0x0241.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAESKey", 0x022E, 0x10));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCustomerLocation", 0x023E, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wUserPassword", 0x0242, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLastCutOffDate", 0x0244, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDateOfLastMonthEnd", 0x0246, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaCommunicationCredit", 0x0248, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bManufacturerConfiguration", 0x024A, 0x01));
            // The clock entries overlap in layers. R_UHR_SEC covers 0x024B–0x024F (5 bytes) and
            // R_bSecond is its first byte. R_xMBusClock and R_UHR both cover the remaining four
            // bytes, 0x024C–0x024F, which are also named one by one as R_bMinute, R_bHour, R_bDay
            // and R_bMonth. Any change of start or length here must keep 0x024B + 5 = 0x0250 in
            // step with R_bStaticCrystalCorrection.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_UHR_SEC", 0x024B, 0x05));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSecond", 0x024B, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xMBusClock", 0x024C, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_UHR", 0x024C, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bMinute", 0x024C, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bHour", 0x024D, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bDay", 0x024E, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bMonth", 0x024F, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bStaticCrystalCorrection", 0x0250, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bDynamicCrystalCorrectionOffset", 0x0251, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wErrorDate", 0x0252, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wErrorCode", 0x0254, 0x02));
            // Two single bytes at 0x0256 and 0x0257 keep the following 2-byte entries on even
            // addresses, starting at 0x0258.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bBatteryLifeTime", 0x0256, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bBatteryWarnTime", 0x0257, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wInstallationTime", 0x0258, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wInstallationDate", 0x025A, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFSynchronousTimer", 0x025C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFWalkbyTimer", 0x025E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFrechargeTimer", 0x0260, 0x02));
            // R_wOpenDate1 to R_wOpenDate3 are three consecutive 2-byte slots: 0x0262 + 3 × 2 =
            // 0x0268, where R_wDisplayStatemachine begins.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wOpenDate1", 0x0262, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wOpenDate2", 0x0264, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wOpenDate3", 0x0266, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDisplayStatemachine", 0x0268, 0x02));
            // R_bDisplayStateTimer and R_bBCDExponentFactor fill 0x026A and 0x026B, so
            // R_wFirstMeasureResult starts at 0x026C.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bDisplayStateTimer", 0x026A, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bBCDExponentFactor", 0x026B, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wFirstMeasureResult", 0x026C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wFarSensorKCdivKCHFValue", 0x026E, 0x02));
            // R_wChamaeleonRoomTemp and R_wMeasureRoomTemp share 0x0270–0x0271, and
            // R_wChamaeleonHeatingTemp and R_wMeasureHeatingTemp share 0x0272–0x0273. Each pair
            // aliases one value rather than holding two, while R_wChamaeleonSavedHeatingTemp has
            // its own bytes at 0x0276.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wChamaeleonRoomTemp", 0x0270, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wMeasureRoomTemp", 0x0270, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wChamaeleonHeatingTemp", 0x0272, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wMeasureHeatingTemp", 0x0272, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTemperatureDifference", 0x0274, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wChamaeleonSavedHeatingTemp", 0x0276, 0x02));
            // From 0x0278 to 0x0299 the entries form an unbroken run of seventeen 2-byte values:
            // 0x0278 + 17 × 2 = 0x029A, where R_bMWLCount begins.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAirTemperature", 0x0278, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wVirtualAirTemp", 0x027A, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wCorrVirtualAirTemp", 0x027C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wVirtualMiddleHeatingTemp", 0x027E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wCorrVirtualMiddleHeatingTemp", 0x0280, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLastSaisonMaxTemp", 0x0282, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLastSaisonMinTemp", 0x0284, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLastSaisonMaxTempDate", 0x0286, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLastSaisonMinTempDate", 0x0288, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLastSaisonTempMaxCounter", 0x028A, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLastSaisonTempMinCounter", 0x028C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSensorCorrectionValue", 0x028E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDualSensorCValue", 0x0290, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDualSensorCValueMiddleAverage", 0x0292, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDualSensorCValueLongAverage", 0x0294, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTemperatureDifferenceToStartCount1", 0x0296, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTemperatureDifferenceToStartCount2", 0x0298, 0x02));
            // Four single bytes, 0x029A–0x029D, come before the factor entries, which start again
            // on the even address 0x029E.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bMWLCount", 0x029A, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bManipulationCounter", 0x029B, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bHourCount", 0x029C, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bAlgorithmControl", 0x029D, 0x01));
            // Eight 2-byte factor entries run from 0x029E to 0x02AD: 0x029E + 8 × 2 = 0x02AE, the
            // start of R_wWinterCountBeginTemp.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAbsolutFactorHeatingSensor", 0x029E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLinearFactorHeatingSensor", 0x02A0, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wQuadFactorHeatingSensor", 0x02A2, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAbsolutFactorForDT", 0x02A4, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLinearFactorForDT", 0x02A6, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wQuadFactorForDT", 0x02A8, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wLinearFactorForSmallDT", 0x02AA, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wQuadFactorForSmallDT", 0x02AC, 0x02));
            // The winter and summer groups each hold six 2-byte entries with the same suffixes in
            // the same order: winter at 0x02AE–0x02B9 and summer at 0x02BA–0x02C5. Adding a field
            // to the winter group shifts the summer group and everything after it.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wWinterCountBeginTemp", 0x02AE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wWinterCountBeginTempMin", 0x02B0, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wWinterCountBeginTempMax", 0x02B2, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wWinterCountBeginTempDiff", 0x02B4, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wWinterFactorForCountBegin", 0x02B6, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wWinterEpsilonumgebung", 0x02B8, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSummerCountBeginTemp", 0x02BA, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSummerCountBeginTempMin", 0x02BC, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSummerCountBeginTempMax", 0x02BE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSummerCountBeginTempDiff", 0x02C0, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSummerFactorForCountBegin", 0x02C2, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSummerEpsilonumgebung", 0x02C4, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wCountBeginTempDiffMin", 0x02C6, 0x02));
            // Two counting-state bytes at 0x02C8 and 0x02C9 bring the layout to 0x02CA for
            // R_wAirTemperatureMax.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bCountingStateWHE", 0x02C8, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bCountingStateTimerWHE", 0x02C9, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAirTemperatureMax", 0x02CA, 0x02));
            // The ExpFactor entries run E, D, C and B as 2-byte values from 0x02CC to 0x02D3. They
            // end with the single byte R_bExpFactorA at 0x02D4, which puts the next entry on the
            // odd address 0x02D5.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wExpFactorE", 0x02CC, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wExpFactorD", 0x02CE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wExpFactorC", 0x02D0, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wExpFactorB", 0x02D2, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bExpFactorA", 0x02D4, 0x01));
            // Five 3-byte values follow from 0x02D5: 0x02D5 + 5 × 3 = 0x02E4, where two 4-byte
            // values take 0x02E4–0x02EB. Each length here is fixed by its own start and the next
            // start, so widening one of them needs every later address moved.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCompleteConsumptionValue", 0x02D5, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCurrentConsumptionValue", 0x02D8, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xPreviousYearCutOffValue", 0x02DB, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastMonthConsumption", 0x02DE, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastCutOffValue", 0x02E1, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xExtendedCurrentConsumptionValue", 0x02E4, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSpecialConsumptionValue", 0x02E8, 0x04));
            // The difference values are listed from index 15 down to 02 while addresses rise, so
            // the highest index sits at the lowest address. There are 14 entries of 2 bytes each:
            // 0x02EC + 0x1C = 0x0308, the start of R_xDayValue07.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue15", 0x02EC, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue14", 0x02EE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue13", 0x02F0, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue12", 0x02F2, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue11", 0x02F4, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue10", 0x02F6, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue09", 0x02F8, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue08", 0x02FA, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue07", 0x02FC, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue06", 0x02FE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue05", 0x0300, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue04", 0x0302, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue03", 0x0304, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDifferenceConsumptionValue02", 0x0306, 0x02));
            // The day values likewise count down while addresses rise. Seven 3-byte entries start
            // at 0x0308, so R_xDayValue01 covers 0x031A–0x031C, and 0x031D has no name before
            // R_FABNR at 0x031E.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDayValue07", 0x0308, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDayValue06", 0x030B, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDayValue05", 0x030E, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDayValue04", 0x0311, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDayValue03", 0x0314, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDayValue02", 0x0317, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDayValue01", 0x031A, 0x03));
            // R_FABNR, R_IDNR and R_xSerialnumber are three names for the same 4 bytes,
            // 0x031E–0x0321. A change of start or length must be made to all three to keep them
            // aliases.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_FABNR", 0x031E, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_IDNR", 0x031E, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSerialnumber", 0x031E, 0x04));
            // R_xAlbatrosID (6 bytes) and R_xDeviceItemCodeNumber (5 bytes) fill 0x0322–0x032C.
            // That leaves R_bTimeZone at 0x032D and puts R_wDaysOfOperation on the even address
            // 0x032E.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAlbatrosID", 0x0322, 0x06));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDeviceItemCodeNumber", 0x0328, 0x05));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bTimeZone", 0x032D, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDaysOfOperation", 0x032E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wChecksum", 0x0330, 0x02));
            // Eight one-byte entries run from 0x0332 to 0x0339, two of them without the R_b
            // prefix; the next 2-byte entry starts at 0x033A.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bNMICounter", 0x0332, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bOscFailCounter", 0x0333, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bWatchDogCounter", 0x0334, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bAccViolationCounter", 0x0335, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_SpiritPartNum", 0x0336, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_SpiritVersNum", 0x0337, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaSessionTimeout", 0x0338, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaBitcount", 0x0339, 0x01));
            // Four 2-byte entries at 0x033A–0x0341 and two bytes at 0x0342 and 0x0343 bring the
            // layout to 0x0344, where the enclosing structure begins.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaPhysicalLayerState", 0x033A, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaLastTARValue", 0x033C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaFlashCounter", 0x033E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaTempValue", 0x0340, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaPhysicalLayerStatusByte", 0x0342, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaReceiveTransmitByte", 0x0343, 0x01));
            // R_xIrdaStructure is a container of 0x1B = 27 bytes starting at 0x0344: 0x0344 + 0x1B
            // = 0x035F, so it ends at 0x035E. The entries that follow, up to
            // R_wIrdaStartAdressOfDataToSend, all lie inside it, and R_bPhysicalLayerTransmitByte
            // at 0x035F is the first byte after it.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xIrdaStructure", 0x0344, 0x1B));
            // The structure opens with 2-byte entries at 0x0344, 0x0346, 0x0348, 0x034A and
            // 0x034C. R_wIrdaPointerToData shares its start with the container, so both names
            // begin at the same byte.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaPointerToData", 0x0344, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaHelpPointer", 0x0346, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaTaskBuffer", 0x0348, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaStatemachine", 0x034A, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaMbusPart11Adress", 0x034C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaMBusBlock11Length", 0x034E, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaChecksum", 0x034F, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaStatusFlagsForMBUS", 0x0350, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaStatusFlags", 0x0352, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaPrimaryAdress", 0x0353, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaAccessNumber", 0x0354, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaStatusField", 0x0355, 0x01));
            // R_wIrdaReceiveBuffer spans 0x0356–0x0357, and both of its bytes carry further names.
            // R_bIrdaRXLengthByte and R_bIrdaTXByte sit at 0x0356, R_bIrdaAdressToWriteTo and
            // R_bIrdaCharCounter at 0x0357, and 0x0358 is named three times below. These overlaid
            // names all reach the same underlying bytes.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaReceiveBuffer", 0x0356, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaRXLengthByte", 0x0356, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaTXByte", 0x0356, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaAdressToWriteTo", 0x0357, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaCharCounter", 0x0357, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaDataOfApplikationLayer", 0x0358, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaRXRecievedCIField", 0x0358, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bIrdaTXBytesToSendCount", 0x0358, 0x01));
            // R_wIrdaStartAdressOfDataToSend starts on the odd address 0x0359 and covers
            // 0x0359–0x035A. No entry is named for 0x035B–0x035E, the rest of the 27-byte
            // structure.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wIrdaStartAdressOfDataToSend", 0x0359, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bPhysicalLayerTransmitByte", 0x035F, 0x01));
            // Six 2-byte CRC entries end exactly where R_xDataBuffer0 starts: 0x0360 + 6 × 2 =
            // 0x036C.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFCRC0", 0x0360, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFCRC1", 0x0362, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFCRC2", 0x0364, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFCRC3", 0x0366, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFCRC4", 0x0368, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFCRC5", 0x036A, 0x02));
            // Eleven 8-byte buffers, numbered 0 to 10, lie end to end: 0x036C + 11 × 8 = 0x036C +
            // 0x58 = 0x03C4. That is where R_xAESTempRegister (0x0C = 12 bytes) starts, and 0x03C4
            // + 0x0C = 0x03D0 is the start of R_bRFAccessNumber.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer0", 0x036C, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer1", 0x0374, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer2", 0x037C, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer3", 0x0384, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer4", 0x038C, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer5", 0x0394, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer6", 0x039C, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer7", 0x03A4, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer8", 0x03AC, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer9", 0x03B4, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer10", 0x03BC, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAESTempRegister", 0x03C4, 0x0C));
            // Six single bytes at 0x03D0–0x03D5 come before two 2-byte entries at 0x03D6 and
            // 0x03D8. Eight single bytes then fill 0x03DA–0x03E1.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFAccessNumber", 0x03D0, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFStatusByte", 0x03D1, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bTelegramCount", 0x03D2, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFLengthByte", 0x03D3, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFCField", 0x03D4, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFCompleteLength", 0x03D5, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFOMSSubSecound", 0x03D6, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFSignatureByte", 0x03D8, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFFineTimingSubSecoundASYN", 0x03DA, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFFineTimingAccASYN", 0x03DB, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFFineTimingSubSecoundOMS", 0x03DC, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFFineTimingHvOMS", 0x03DD, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFStateHandle", 0x03DE, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bInterruptGroupRegister", 0x03DF, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bVariousFlags", 0x03E0, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bLowPowerModeFlags", 0x03E1, 0x01));
            // R_wSoftwareInterruptFlags at 0x03E2 is 2 bytes long. The single bytes at 0x03E4 and
            // 0x03E5 that follow it let the crystal correction words resume at 0x03E6.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSoftwareInterruptFlags", 0x03E2, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bActivityFlags", 0x03E4, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bStaticCrystalCorrectionCount", 0x03E5, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDynamicCrystalCorrectionCount", 0x03E6, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wDynamicCrystalCorrectionLastIncrement", 0x03E8, 0x02));
            // Four 2-byte measurement entries cover 0x03EA–0x03F1. Ten single bytes then fill
            // 0x03F2–0x03FB, returning to the even address 0x03FC.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wMeasureTempCCRValue", 0x03EA, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wMeasureCCRReferenceValue", 0x03EC, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wMeasureRoomNTCCorrectionValue", 0x03EE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wMeasureHeatingNTCCorrectionValue", 0x03F0, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bTemperatureMeasurementStatemachine", 0x03F2, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bTestFunctionStates", 0x03F3, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRoomSensorErrorCount", 0x03F4, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bHeatingSensorErrorCount", 0x03F5, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bTemperatureMeasureCount", 0x03F6, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bFarsensorState", 0x03F7, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSabotageStateTimer", 0x03F8, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSabotageStatemachine", 0x03F9, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bProductionFailNumber", 0x03FA, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bProductionPassNumber", 0x03FB, 0x01));
            // Ten 2-byte entries run from 0x03FC to 0x040F: 0x03FC + 10 × 2 = 0x0410.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTemperatureMax", 0x03FC, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTemperatureMin", 0x03FE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wVDD4MeasureCCRValue", 0x0400, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wVDD2MeasureCCRValue", 0x0402, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wVAdaptMeasureCCRValue", 0x0404, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wVAdaptControlMeasureCCRValue", 0x0406, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAdapterRelTime", 0x0408, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAdapterControlRelTime", 0x040A, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTemperatureMaxDate", 0x040C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTemperatureMinDate", 0x040E, 0x02));
            // R_bStichtagsadapterStartShifter takes 0x0410 only; 0x0411 has no name, and
            // R_wCounterTemperatureMax starts at 0x0412.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bStichtagsadapterStartShifter", 0x0410, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wCounterTemperatureMax", 0x0412, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wCounterTemperatureMin", 0x0414, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTempCalculationValue", 0x0416, 0x02));
            // R_ui16InLineTestState and R_ui16SpriritHWState use a different prefix but the same
            // 2-byte length as the surrounding R_w entries.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16InLineTestState", 0x0418, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SpriritHWState", 0x041A, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFTabPointer", 0x041C, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFDataPointer", 0x041E, 0x02));
            // Two single bytes at 0x0420 and 0x0421, and R_bSavedProfilNr at 0x0422, are followed
            // by 2-byte entries from 0x0424, so 0x0423 has no name.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFRestLength", 0x0420, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bRFDataRestLength", 0x0421, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSavedProfilNr", 0x0422, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wSingleTestRfDuration", 0x0424, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wTestRfRepeatCnt", 0x0426, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bTestRfPeriode", 0x0428, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bTestRfPeriodeTimer", 0x0429, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bLastTestFunctionStates", 0x042A, 0x01));
            // R_xInfoMirror is 0x80 = 128 bytes, covering 0x042C–0x04AB. R_wFirstWordInStack sits
            // apart from it at 0x04B8.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xInfoMirror", 0x042C, 0x80));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wFirstWordInStack", 0x04B8, 0x02));
            // Four 16-byte regions, R_xSTACK1 to R_xSTACK4, lie end to end: 0x0580 + 4 × 0x10 =
            // 0x05C0, so together they cover 0x0580–0x05BF.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSTACK1", 0x0580, 0x10));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSTACK2", 0x0590, 0x10));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSTACK3", 0x05A0, 0x10));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xSTACK4", 0x05B0, 0x10));
            // A separate block starts at 0x1000. R_wAlgorithmSettings (2 bytes at 0x1004) contains
            // R_bAlgorithmSettings at 0x1004 and R_bSecurityByteForAlgorithm at 0x1005, so both
            // single-byte names overlay it.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xProductionNumber", 0x1000, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAlgorithmSettings", 0x1004, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bAlgorithmSettings", 0x1004, 0x01));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bSecurityByteForAlgorithm", 0x1005, 0x01));
            // R_xASNNumber is 0x11 = 17 bytes, covering 0x1006–0x1016, and the next entry starts
            // at 0x1018. R_wReservedForProduction is 0x14 = 20 bytes long, unlike most R_w
            // entries, and 0x101A + 0x14 = 0x102E gives R_wAdapterKalib.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNNumber", 0x1006, 0x11));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wProductionProzess", 0x1018, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wReservedForProduction", 0x101A, 0x14));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAdapterKalib", 0x102E, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wRFrechargeRestoreTime4Tmess", 0x1030, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_bLowerTempCrystallCorrection", 0x1032, 0x01));
            // Another block opens at 0x1080 with a 4-byte value. Two 0x18 = 24-byte regions follow
            // back to back: 0x1084 + 0x18 = 0x109C, and 0x109C + 0x18 = 0x10B4, where R_xPALevel
            // starts.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_lwXTAL_FREQUENCY", 0x1080, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRadioInit_S1_mode", 0x1084, 0x18));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRadioInit_C1T1_mode", 0x109C, 0x18));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xPALevel", 0x10B4, 0x04));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLoadCapacity", 0x10B8, 0x04));
            // R_PKT_C1_Init (0x0E = 14 bytes) ends at 0x10C9, and R_wMode4Profile takes 8 bytes
            // from 0x10CA. Three 3-byte entries then start at 0x10D2, 0x10D5 and 0x10D8 and end at
            // 0x10DA, leaving 0x10DB unnamed before R_wManufacturerCode at 0x10DC.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_C1_Init", 0x10BC, 0x0E));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wMode4Profile", 0x10CA, 0x08));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_S1_Init", 0x10D2, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_S1m_Init", 0x10D5, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_T1_Init", 0x10D8, 0x03));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wManufacturerCode", 0x10DC, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wOMSManufacturerCode", 0x10DE, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_wAESConfiguration", 0x10E0, 0x02));
            // The last four entries start at 0x8000 and lie back to back: 2 + 7 + 0x0E + 9 = 32
            // bytes, so 0x8000 + 0x20 = 0x8020 is the first address past R_ROM_BuildTime.
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ROM_CHKS", 0x8000, 0x02));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ROM_DeviceID", 0x8002, 0x07));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ROM_BuildDate", 0x8009, 0x0E));
            Add(new Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ROM_BuildTime", 0x8017, 0x09));
        }

        /// <summary>
        /// Returns the same collection instance on every call, the one created by the field
        /// initializer below; no new object is built per access.
        /// </summary>
        public override Taldetec.Plugins.Device.ReadDescriptionCollection ReadDescription
        {
            get
            {
                return _readDescription;
            }
        }

        /// <summary>
        /// Set once by an instance field initializer, and nothing else in this class assigns it.
        /// Because C# runs field initializers before the base constructor, the field is non-null
        /// even during base-class construction. Caloric5p5ReadDescriptionV1 must be assignable to
        /// ReadDescriptionCollection for this line to compile.
        /// </summary>
        private Taldetec.Plugins.Device.ReadDescriptionCollection _readDescription = new Caloric5p5ReadDescriptionV1();
    }

}
