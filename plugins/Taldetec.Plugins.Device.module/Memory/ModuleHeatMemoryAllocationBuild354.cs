/*
 * Registers a fixed table of named memory spans for one device layout. The AddMemoryAllocation
 * override passes one MemoryAllocatorDescription per name to the inherited Add, and each carries a
 * name, a start address and a byte count. The ReadDescription property returns a
 * ModuleHeatReadDescription created with each instance. The entries run in non-decreasing address
 * order, in clusters that start at 2246, 6144, 6660, 7168, 17408 and 18432, and where a span and
 * its parts share a start the span is listed first. Many entries share bytes with others as
 * aliases or as parts of a larger span, so the same bytes can be reached under several names.
 */
using System;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{
    /// <summary>
    /// Supplies only its own entry table and read description. Storing the entries passed to Add is
    /// left to ModuleHeatMemoryAllocationFix, so all behaviour beyond the addresses listed here
    /// comes from the base class.
    /// </summary>
    public class ModuleHeatMemoryAllocationBuild354 : ModuleHeatMemoryAllocationFix
    {
        /// <summary>
        /// Returns the same instance on every call. The backing field is set once by its
        /// initializer and is never reassigned in this class, so all callers of one allocation
        /// object share one ModuleHeatReadDescription.
        /// </summary>
        public override ReadDescriptionCollection ReadDescription { get { return _readDescription; } }
        /// <summary>
        /// Declared as the base ReadDescriptionCollection but filled with a
        /// ModuleHeatReadDescription. In C# a derived class's field initializers run before the
        /// base constructor, so this field already holds its value if base construction reads the
        /// property.
        /// </summary>
        private ReadDescriptionCollection _readDescription = new ModuleHeatReadDescription();

        /// <summary>
        /// Does no work of its own. The field initializer above and the base constructor do all
        /// setup, and C# calls the base constructor implicitly without arguments.
        /// </summary>
        public ModuleHeatMemoryAllocationBuild354()
        {
        }

        /// <summary>
        /// Every argument is a constant, so each run produces the same table, and each call issues
        /// every Add again; how repeated names are handled is up to Add. The third argument is a
        /// byte count: consecutive entries start where the previous one ends, for example 6146 plus
        /// 4 gives 6150 for the next name.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // The only entry below 6144. Its two bytes at 2246 stand apart, and the next cluster
            // starts 3898 addresses higher.
            base.Add(new MemoryAllocatorDescription("R_xCECTL3", 2246, 2));
            // Start of the 6144 cluster. From here the spans mostly run back to back, so moving or
            // resizing one entry changes where its neighbours should begin; recheck start plus
            // length for the entries on both sides after any edit.
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceInfo", 6144, 2));
            base.Add(new MemoryAllocatorDescription("R_ui32PRODUCTION_NUMBER", 6146, 4));
            // A three-byte span, 6150 to 6152. The next two names split its first two bytes, and
            // 6152 has no name of its own, so R_ui8HW_VERSION continues at 6153.
            base.Add(new MemoryAllocatorDescription("R_ui24PRODUCTION_STATE", 6150, 3));
            base.Add(new MemoryAllocatorDescription("R_ud8ProductionStep", 6150, 1));
            base.Add(new MemoryAllocatorDescription("R_ud8FailNr", 6151, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8HW_VERSION", 6153, 1));
            // Eight bytes; 6154 plus 8 reaches 6162, where the next group begins.
            base.Add(new MemoryAllocatorDescription("R_xCLEAR_GAP", 6154, 8));
            // This name and the seven below it all describe the same four bytes at 6162. Because
            // they are aliases, a change to this address or length has to be made on all eight, or
            // the names will point at different bytes.
            base.Add(new MemoryAllocatorDescription("R_ud32DEVICE_ID", 6162, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32FAB_NR", 6162, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32MBusFabNr", 6162, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh0", 6162, 4));
            base.Add(new MemoryAllocatorDescription("R_DEVICE_ID", 6162, 4));
            base.Add(new MemoryAllocatorDescription("R_FAB_NR", 6162, 4));
            base.Add(new MemoryAllocatorDescription("R_FABNR", 6162, 4));
            base.Add(new MemoryAllocatorDescription("R_IDNR", 6162, 4));
            // This pair and the pair below are aliases: two names for the six bytes 6166 to 6171,
            // then two names for the five bytes 6172 to 6176. Address 6177 is left unnamed, so
            // R_IDNR_OFFSET starts at 6178.
            base.Add(new MemoryAllocatorDescription("R_ALBATROS_ID", 6166, 6));
            base.Add(new MemoryAllocatorDescription("R_xAlbatrosID", 6166, 6));
            base.Add(new MemoryAllocatorDescription("R_GER_ASN", 6172, 5));
            base.Add(new MemoryAllocatorDescription("R_xOldASN", 6172, 5));
            base.Add(new MemoryAllocatorDescription("R_IDNR_OFFSET", 6178, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32RFsmartStartVolumeThreshold", 6182, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32CustomerLocation", 6186, 4));
            base.Add(new MemoryAllocatorDescription("R_CUSTOMER_LOCATION", 6186, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16MBRightsSetup", 6190, 2));
            // Sixteen bytes, 6192 to 6207; 6192 plus 16 gives 6208, where the next span begins.
            base.Add(new MemoryAllocatorDescription("R_xAESKey", 6192, 16));
            // A four-byte span whose halves are also named: R_ui16UserID covers 6208 and 6209, and
            // R_ui16UserPassword covers 6210 and 6211.
            base.Add(new MemoryAllocatorDescription("R_xAutorisation", 6208, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16UserID", 6208, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16UserPassword", 6210, 2));
            // Three two-byte entries from 6212 to 6217, running straight into the 18-byte span at
            // 6218.
            base.Add(new MemoryAllocatorDescription("R_ui16DeviceConfiguration", 6212, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16TlgVersionParameters", 6214, 2));
            base.Add(new MemoryAllocatorDescription("R_ud16TlgVersionHydraulic", 6216, 2));
            // Eighteen bytes from 6218, listed under two names. The blocks that follow subdivide
            // exactly this span, so the next independent entry starts at 6236.
            base.Add(new MemoryAllocatorDescription("R_xArtikelSachNummer", 6218, 18));
            base.Add(new MemoryAllocatorDescription("R_xASNNumber", 6218, 18));
            // The block numbers run from 14 down to 01 while the address rises. Twelve one-byte
            // blocks fill 6218 to 6229, then block 02 takes two bytes at 6230 and block 01 takes
            // four at 6232. Twelve plus two plus four equals the 18 bytes of the enclosing span,
            // which ends at 6235.
            base.Add(new MemoryAllocatorDescription("R_xASNBlock14", 6218, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock13", 6219, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock12", 6220, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock11", 6221, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock10", 6222, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock09", 6223, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock08", 6224, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock07", 6225, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock06", 6226, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock05", 6227, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock04", 6228, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock03", 6229, 1));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock02", 6230, 2));
            base.Add(new MemoryAllocatorDescription("R_xASNBlock01", 6232, 4));
            // A nine-byte span, 6236 to 6244, split into nine one-byte entries, so the group ends
            // just before R_xErrorLimit.
            base.Add(new MemoryAllocatorDescription("R_xVIFs", 6236, 9));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFEnergyCh1", 6236, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFEnergyCh2", 6237, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFVolume", 6238, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter01", 6239, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFWaterMeter02", 6240, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFTestEnergy", 6241, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFTestVolume", 6242, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFFlow", 6243, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VIFPower", 6244, 1));
            // A 32-byte block, 6245 to 6276, holding thirty one-byte entries whose names and
            // offsets R_xErrorCount repeats at 17720. Offsets 21 and 31 (addresses 6266 and 6276)
            // have no name. A name added here would need the same offset in the count block to
            // keep the two tables matching by position.
            base.Add(new MemoryAllocatorDescription("R_xErrorLimit", 6245, 32));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_NEGATIV_FLOW", 6245, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_TEMP_OUTOF_RANGE", 6246, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LOWPOWER", 6247, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_IN_HARDWARE", 6248, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_STORED_ERROR", 6249, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_AIR_IN_FLOWSENSOR", 6250, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_FSENSOR_BROKEN", 6251, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_FSENSOR_SHORTED", 6252, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_RSENSOR_BROKEN", 6253, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_RSENSOR_SHORTED", 6254, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_4WIRE_WRONG_CONNECT", 6255, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_OPTO_CREDITS_EMPTY", 6256, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_MBUS_CREDITS_EMPTY", 6257, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_FLOW_OUTOF_RANGE", 6258, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_CURRENT_SERV_UNCERTAIN", 6259, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_INIT", 6260, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_RAM", 6261, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_ROM", 6262, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_NOT_INITIALIZED", 6263, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_VSENSOR", 6264, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_TMEASURE", 6265, 1));
            // Skips 6266. The entry before it ends at 6265, but this one starts at 6267, offset 22
            // from 6245, which is the same offset R_ui8ERRORCOUNT_SCANIF has from 17720.
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_SCANIF", 6267, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_MODUL", 6268, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_ARITHMETIC", 6269, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC1", 6270, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC2", 6271, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC3", 6272, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_SCANIF_RANGE", 6273, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_SABOTAGECONTACT", 6274, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_MAGNETIC_MANIPULATION", 6275, 1));
            // Four bytes at 6278. Address 6277, just past the 32-byte error-limit block, is not
            // named.
            base.Add(new MemoryAllocatorDescription("R_lwXTAL_FREQUENCY", 6278, 4));
            // A 24-byte span. Its first two bytes also carry the name R_si16XtalOffsetPpmS1, and
            // the remaining 22 bytes are R_xRadioInit_S1_mode_2; 2 plus 22 is 24, ending at 6305.
            base.Add(new MemoryAllocatorDescription("R_xRadioInit_S1_mode", 6282, 24));
            base.Add(new MemoryAllocatorDescription("R_si16XtalOffsetPpmS1", 6282, 2));
            base.Add(new MemoryAllocatorDescription("R_xRadioInit_S1_mode_2", 6284, 22));
            // Same layout as the span above, moved 24 bytes up: two bytes at 6306 and 22 bytes at
            // 6308, ending at 6329, so R_xPALevel starts at 6330.
            base.Add(new MemoryAllocatorDescription("R_xRadioInit_C1T1_mode", 6306, 24));
            base.Add(new MemoryAllocatorDescription("R_si16XtalOffsetPpmC1T1", 6306, 2));
            base.Add(new MemoryAllocatorDescription("R_xRadioInit_C1T1_mode_2", 6308, 22));
            base.Add(new MemoryAllocatorDescription("R_xPALevel", 6330, 4));
            base.Add(new MemoryAllocatorDescription("R_xLoadCapacity", 6334, 4));
            // Fourteen bytes, 6338 to 6351. Then come eight bytes at 6352 and three-byte entries
            // at 6360, 6363 and 6366. That run ends at 6368, and 6369 is unnamed before
            // R_ui16ManufacturerCode at 6370.
            base.Add(new MemoryAllocatorDescription("R_PKT_C1_Init", 6338, 14));
            base.Add(new MemoryAllocatorDescription("R_xMode4Profile", 6352, 8));
            base.Add(new MemoryAllocatorDescription("R_PKT_S1_Init", 6360, 3));
            base.Add(new MemoryAllocatorDescription("R_PKT_S1m_Init", 6363, 3));
            base.Add(new MemoryAllocatorDescription("R_PKT_T1_Init", 6366, 3));
            // Five two-byte entries from 6370 to 6379, followed by a 16-byte span at 6380.
            base.Add(new MemoryAllocatorDescription("R_ui16ManufacturerCode", 6370, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16AMRManufCodeSoftAdr", 6372, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16OMSManufacturerCode", 6374, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16AESConfiguration", 6376, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16OMSTransmitPeriode", 6378, 2));
            // Sixteen bytes, 6380 to 6395, followed by six one-byte entries at 6396 to 6401 and
            // three two-byte entries at 6402 to 6407.
            base.Add(new MemoryAllocatorDescription("R_xTimeouts4SpiritDrive", 6380, 16));
            base.Add(new MemoryAllocatorDescription("R_ui8RfFineTimingMasks", 6396, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TestPALevel", 6397, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RfS1ServiceConfiguration", 6398, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RfLaengenanpassung4AMR", 6399, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RfLaengenanpassung4OMS", 6400, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RfManufacturerConfiguration", 6401, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16HigherTempCrystallCorrection", 6402, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16LowerTempCrystallCorrection", 6404, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MidTemp4CrystallCorrection", 6406, 2));
            // One byte at 6408. Address 6409 is unnamed, so the three four-byte entries below
            // start at 6410 and end at 6421.
            base.Add(new MemoryAllocatorDescription("R_si8StaticCrystalCorrection", 6408, 1));
            base.Add(new MemoryAllocatorDescription("R_ui32Ene_IR_Pon", 6410, 4));
            base.Add(new MemoryAllocatorDescription("R_ui32Ene_IR", 6414, 4));
            base.Add(new MemoryAllocatorDescription("R_ui32Ene_IR_Emergency", 6418, 4));
            // Nine two-byte entries from 6422 to 6439, followed without a break by seven more
            // two-byte entries from 6440 to 6453 and two single bytes at 6454 and 6455.
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_STARTIC", 6422, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_WAITFOR_SYNC", 6424, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_INSYNCSEQ", 6426, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_SEND_SYNC_QUIT_3RD", 6428, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_RECEIVE_DATA", 6430, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_RX_RESYNC", 6432, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_RXTXTIME", 6434, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_TXRXTIME", 6436, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_TimeoutIR_QCORR_DELAYTIME", 6438, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_CFG", 6440, 2));
            base.Add(new MemoryAllocatorDescription("R_STARTDATUM", 6442, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_VV_TIMEOUT", 6444, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_FV_TIMEOUT", 6446, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_ERR_TIMEOUT_FALSCH_VERBUNDEN", 6448, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_ERR_TIMEOUT_MANIPULIERT", 6450, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16MaxActualityDuration", 6452, 2));
            base.Add(new MemoryAllocatorDescription("R_CFG", 6454, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SupplyVoltageBase", 6455, 1));
            // Twelve bytes, 6456 to 6467, described as one entry with no per-byte names.
            base.Add(new MemoryAllocatorDescription("R_aui8CompFractionLookup", 6456, 12));
            base.Add(new MemoryAllocatorDescription("R_ui8CompFractionInSleep", 6468, 1));
            base.Add(new MemoryAllocatorDescription("R_EMIPREEMPHASIS", 6469, 1));
            base.Add(new MemoryAllocatorDescription("R_aui8SamplingPointDelay", 6470, 4));
            // A five-byte span at 6474 whose bytes are each also named by the next five entries,
            // 6474 to 6478.
            base.Add(new MemoryAllocatorDescription("R_aui8TimeOut4WmzTest", 6474, 5));
            base.Add(new MemoryAllocatorDescription("R_TIMEOUT4WZTEST_SLEEPMODE", 6474, 1));
            base.Add(new MemoryAllocatorDescription("R_TIMEOUT4WZTEST_VORLAEUFIG_VERBUNDEN", 6475, 1));
            base.Add(new MemoryAllocatorDescription("R_TIMEOUT4WZTEST_FEST_VERBUNDEN", 6476, 1));
            base.Add(new MemoryAllocatorDescription("R_TIMEOUT4WZTEST_FALSCH_VERBUNDEN", 6477, 1));
            base.Add(new MemoryAllocatorDescription("R_TIMEOUT4WZTEST_MANIPULIERT", 6478, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TimeOut4WmzDisplay", 6479, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16Timeout4VQuiet", 6480, 2));
            // This entry and the next are eight bytes each: 6482 plus 8 gives 6490, and 6490 plus
            // 8 gives 6498.
            base.Add(new MemoryAllocatorDescription("R_ui16SOffset", 6482, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16ASOffset", 6490, 8));
            // A 20-byte span, 6498 to 6517. Seven two-byte entries fill 6498 to 6511 and five
            // one-byte entries fill 6512 to 6516, which leaves 6517 unnamed inside the span.
            base.Add(new MemoryAllocatorDescription("R_xRfAsynAndChargeTimes", 6498, 20));
            base.Add(new MemoryAllocatorDescription("R_ui16AMRGapAsynTLG", 6498, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16OMSGapAsynTLG", 6500, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16AMRSyn1stStartDistance", 6502, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16OMSSyn1stStartDistance", 6504, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16AMRAsynTDistance", 6506, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16OMSAsynTDistance", 6508, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16AMRAsynMonTDistance", 6510, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8AMRNrOfInst", 6512, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSNrOfInst", 6513, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8AMRNrOfAsyn", 6514, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSNrOfAsyn", 6515, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8AMRNrOfAsynMon", 6516, 1));
            // These bytes at 6518 and 6519 lie just past the 20-byte span and are not part of it.
            // They end the 6144 cluster.
            base.Add(new MemoryAllocatorDescription("R_ui8_S1_mode_PARampStepWidth", 6518, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8_C1T1_mode_PARampStepWidth", 6519, 1));
            // Start of the cluster at 6660. The two-byte entry is also named byte by byte, with
            // the lo name at the lower address, 6660, and the hi name at 6661.
            base.Add(new MemoryAllocatorDescription("R_ui16CPU_DeviceID", 6660, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8CPU_DeviceIDlo", 6660, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CPU_DeviceIDhi", 6661, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CPU_HardwareRevision", 6662, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CPU_FirmwareRevision", 6663, 1));
            // Ten bytes, 6666 to 6675. Its named parts, four bytes plus two plus two, cover only
            // 6666 to 6673.
            base.Add(new MemoryAllocatorDescription("R_xUniqueDieRecord", 6666, 10));
            base.Add(new MemoryAllocatorDescription("R_ui32LotWaferID", 6666, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16DieXposition", 6670, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DieYposition", 6672, 2));
            // Sixteen bytes at 6704, the last entry before the cluster at 7168.
            base.Add(new MemoryAllocatorDescription("R_xRandomNumberSeed", 6704, 16));
            // Start of the 7168 cluster. The two-byte entry overlaps the two one-byte names that
            // follow, at 7168 and 7169.
            base.Add(new MemoryAllocatorDescription("R_ui16TestCommand", 7168, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8TestFunctionStates", 7168, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TestFunctionValue", 7169, 1));
            // From here to 7209 the entries are four or two bytes wide and run back to back. For
            // example, 7170 plus 4 is 7174, plus 4 is 7178, and two-byte steps then lead to 7184,
            // where a four-byte entry ends at 7187.
            base.Add(new MemoryAllocatorDescription("R_WZ_IDENT_NR", 7170, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_DATETIME", 7174, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_STICHTAG", 7178, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16WmzTempErrorDate", 7180, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16WmzErrorOverBBO", 7182, 2));
            base.Add(new MemoryAllocatorDescription("R_ui32WmzTempErrorCode", 7184, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_LASTMONDATE", 7188, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_WAERME", 7190, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_WAERME_ST", 7194, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_VOLUME", 7198, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32CurrentValueCh1", 7202, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32CurrentVolume", 7206, 4));
            // Nine one-byte entries from 7210 to 7218. Address 7219 is unnamed, so R_WZ_KAELTE
            // begins at 7220.
            base.Add(new MemoryAllocatorDescription("R_WZ_MEDIUM", 7210, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_SECOND", 7211, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_HOUR_100", 7212, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WmzTempStatusField", 7213, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_VIF_WAERME", 7214, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_VIF_VOLUME", 7215, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MediumCh1", 7216, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StatusFieldCh1", 7217, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStatusByteCh1", 7218, 1));
            // Three four-byte entries from 7220 to 7231. Four single bytes follow from 7232 to
            // 7235, then two four-byte entries that end at 7243.
            base.Add(new MemoryAllocatorDescription("R_WZ_KAELTE", 7220, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_KAELTE_ST", 7224, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32CurrentValueCh2", 7228, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_VIF_KAELTE", 7232, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8MediumCh2", 7233, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StatusFieldCh2", 7234, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStatusByteCh2", 7235, 1));
            base.Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh1", 7236, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32SerialnumberCh2", 7240, 4));
            // A four-byte span whose bytes are named one by one in the next four entries, 7244 to
            // 7247.
            base.Add(new MemoryAllocatorDescription("R_WZ_UHR", 7244, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_MIN", 7244, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_HOR", 7245, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_DAY", 7246, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_MON", 7247, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16_ActualityDuration", 7248, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32WmzOperatingHours", 7250, 4));
            // Nested spans. Six bytes at 7254 hold a one-byte entry at 7254 and a five-byte span
            // at 7255 with two names. That span holds one byte at 7255 and a four-byte span at
            // 7256 with four names, which splits into two two-byte halves, each split again into
            // single bytes. 7254 plus 6 is 7260, where R_WZ_SEC starts.
            base.Add(new MemoryAllocatorDescription("R_xDateClockSecTimeZone", 7254, 6));
            base.Add(new MemoryAllocatorDescription("R_si8TimeZone", 7254, 1));
            base.Add(new MemoryAllocatorDescription("R_xDateClockSec", 7255, 5));
            base.Add(new MemoryAllocatorDescription("R_UHR_SEC", 7255, 5));
            base.Add(new MemoryAllocatorDescription("R_ui8Second", 7255, 1));
            base.Add(new MemoryAllocatorDescription("R_ui32MBusClock", 7256, 4));
            base.Add(new MemoryAllocatorDescription("R_xDateClock", 7256, 4));
            base.Add(new MemoryAllocatorDescription("R_xMBusClock", 7256, 4));
            base.Add(new MemoryAllocatorDescription("R_UHR", 7256, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16Time", 7256, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8Minute", 7256, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Hour", 7257, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16Date", 7258, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8Day", 7258, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Month", 7259, 1));
            // One byte at 7260, directly after the six-byte span that begins at 7254.
            base.Add(new MemoryAllocatorDescription("R_WZ_SEC", 7260, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SystemTimeCounter", 7261, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16SingleTestRfDuration", 7262, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16TestRfRepeatCnt", 7264, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8TestRfPeriode", 7266, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TestRfPeriodeTimer", 7267, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8LastTestFunctionStates", 7268, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16SoftwareInterruptFlags", 7270, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8InterruptGroupFlags", 7272, 1));
            // One byte at 7281. Addresses 7273 to 7280, after R_ui8InterruptGroupFlags, carry no
            // name.
            base.Add(new MemoryAllocatorDescription("R_si8IrdaSessionTimeout", 7281, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16RFTabPointer", 7282, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFDataPointer", 7284, 2));
            // An eight-byte span at 7286 made of four two-byte entries numbered 0 to 3, and the
            // first also has an unnumbered alias. The spans at 7300, 7310 and 7318 below repeat
            // this four-by-two pattern.
            base.Add(new MemoryAllocatorDescription("R_xRFOMSSubSecound", 7286, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound", 7286, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound0", 7286, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound1", 7288, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound2", 7290, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound3", 7292, 2));
            base.Add(new MemoryAllocatorDescription("R_si16ArtificialXtalOffest", 7294, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFConfigurationOrSignature", 7296, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFrechargeTimer", 7298, 2));
            base.Add(new MemoryAllocatorDescription("R_xRFSynchronousTimer", 7300, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer", 7300, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer0", 7300, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer1", 7302, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer2", 7304, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer3", 7306, 2));
            // Two bytes at 7308, between two eight-byte spans, so R_xRFWalkbyTimer begins at 7310.
            base.Add(new MemoryAllocatorDescription("R_ui16RFSynchronousPeriod", 7308, 2));
            base.Add(new MemoryAllocatorDescription("R_xRFWalkbyTimer", 7310, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer", 7310, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer0", 7310, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer1", 7312, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer2", 7314, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer3", 7316, 2));
            base.Add(new MemoryAllocatorDescription("R_xRFTimer", 7318, 8));
            base.Add(new MemoryAllocatorDescription("R_ui16RFTimer", 7318, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFTimer0", 7318, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFTimer1", 7320, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFTimer2", 7322, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFTimer3", 7324, 2));
            // Nine two-byte entries from 7326 to 7343. A 128-byte buffer follows, and 7344 plus
            // 128 gives 7472 for the next entry.
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC0", 7326, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC1", 7328, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC2", 7330, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC3", 7332, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC4", 7334, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC5", 7336, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC6", 7338, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRC7", 7340, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFCRCX", 7342, 2));
            base.Add(new MemoryAllocatorDescription("R_xDataBuffer4RF", 7344, 128));
            base.Add(new MemoryAllocatorDescription("R_ui16RfTabPointerS1Service", 7472, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RfPointer2TLG", 7474, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8RFRestLength", 7476, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFDataRestLength", 7477, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SavedProfilNr", 7478, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SavedProfilNr2nd", 7479, 1));
            // A four-byte span at 7480 split into one-byte entries numbered 0 to 3, with an
            // unnumbered alias on byte 0. The spans at 7485, 7492, 7496 and 7500 follow the same
            // pattern. The 7485 span starts on an odd address because the single byte at 7484
            // comes before it.
            base.Add(new MemoryAllocatorDescription("R_xRFAccessNumber", 7480, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber", 7480, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber0", 7480, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber1", 7481, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber2", 7482, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber3", 7483, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStatusByteCh0", 7484, 1));
            base.Add(new MemoryAllocatorDescription("R_xTelegramCount", 7485, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8TelegramCount", 7485, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TelegramCount0", 7485, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TelegramCount1", 7486, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TelegramCount2", 7487, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8TelegramCount3", 7488, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFLengthByte", 7489, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFCField", 7490, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFCompleteLength", 7491, 1));
            base.Add(new MemoryAllocatorDescription("R_xRFFineTimingSubSecound", 7492, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound", 7492, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound0", 7492, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound1", 7493, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound2", 7494, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound3", 7495, 1));
            base.Add(new MemoryAllocatorDescription("R_xRFFineTimingAccASYN", 7496, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN", 7496, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN0", 7496, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN1", 7497, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN2", 7498, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN3", 7499, 1));
            base.Add(new MemoryAllocatorDescription("R_xRFStateHandle", 7500, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStateHandle", 7500, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStateHandle0", 7500, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStateHandle1", 7501, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStateHandle2", 7502, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RFStateHandle3", 7503, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SpiritPartNum", 7504, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SpiritVersNum", 7505, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8RfLengthOfAllData", 7506, 1));
            // Two bytes at 7508. Address 7507 is unnamed after the three one-byte entries at 7504
            // to 7506.
            base.Add(new MemoryAllocatorDescription("R_si16ChipTemperature", 7508, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DynamicCrystalCorrectionCount", 7510, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DynamicCrystalCorrectionLastIncrement", 7512, 2));
            // Two names for the same four bytes at 7514.
            base.Add(new MemoryAllocatorDescription("R_ui32IrDA_Kredit", 7514, 4));
            base.Add(new MemoryAllocatorDescription("R_ui32IrdaCommunicationCredit", 7514, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16InLineTestState", 7518, 2));
            // A 64-byte span, 7520 to 7583. Its named parts begin at 7544, so offsets 0 to 23 have
            // no name here. The bytes from 7544 to 7551 alternate between the AccessNr and PrimAd
            // names for indices 0 to 3.
            base.Add(new MemoryAllocatorDescription("R_xStructIrDA", 7520, 64));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_AccessNr0", 7544, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_PrimAd0", 7545, 1));
            // A second name for the byte at 7545, which R_ui8IRDA_PrimAd0 also uses.
            base.Add(new MemoryAllocatorDescription("R_ui8IrDAPrimaryAddress", 7545, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_AccessNr1", 7546, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_PrimAd1", 7547, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_AccessNr2", 7548, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_PrimAd2", 7549, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_AccessNr3", 7550, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_PrimAd3", 7551, 1));
            // More parts of the 64-byte span. All of them lie below 7584, the first address past
            // it.
            base.Add(new MemoryAllocatorDescription("R_ui16IRDA_MBusAppFlags", 7558, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IRDA_AppSelectionTemporary", 7560, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8IRDA_AppSelectionTemporaryTimer", 7562, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16IRDA_AppSelectionfix0", 7570, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IRDA_AppSelectionfix1", 7572, 2));
            // A second name for the index 1 entry at 7572, not for index 0.
            base.Add(new MemoryAllocatorDescription("R_ui16IrDAAppSelectionfix", 7572, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IRDA_AppSelectionfix2", 7574, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16IRDA_AppSelectionfix3", 7576, 2));
            // Sixty-four bytes, 7584 to 7647, with no named parts; 7584 plus 64 gives 7648 for
            // R_ui16TemporaryPassword.
            base.Add(new MemoryAllocatorDescription("R_xStructFunk", 7584, 64));
            base.Add(new MemoryAllocatorDescription("R_ui16TemporaryPassword", 7648, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8ParaShifter", 7650, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Timer4SetDeviceSeal", 7651, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ActivityFlags", 7652, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StaticCrystalCorrectionCount", 7653, 1));
            // Four bytes at 7654 made of two two-byte entries at 7654 and 7656. R_xErrorCode at
            // 17710 and R_xActErrorCode at 17714 use the same two-plus-two layout.
            base.Add(new MemoryAllocatorDescription("R_xWmzErrorCode", 7654, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16WmzErrorCode", 7654, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16WmzXErrorCode", 7656, 2));
            // Thirty-two bytes, 7658 to 7689, followed directly by two-byte entries from 7690.
            base.Add(new MemoryAllocatorDescription("R_lcd_buf", 7658, 32));
            base.Add(new MemoryAllocatorDescription("R_BBO_COMM_ERRORCOUNTER", 7690, 2));
            base.Add(new MemoryAllocatorDescription("R_BBO_COMM_BYTECOUNTER", 7692, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_APP_DELAY_TIMER", 7694, 2));
            base.Add(new MemoryAllocatorDescription("R_WZ_APP_DELAY_4_ERROR_TIMER", 7696, 2));
            base.Add(new MemoryAllocatorDescription("R_SABOERRDATE", 7698, 2));
            base.Add(new MemoryAllocatorDescription("R_SABO_TIME", 7700, 4));
            base.Add(new MemoryAllocatorDescription("R_WRONG_CONNECT_ERRDATE", 7704, 2));
            base.Add(new MemoryAllocatorDescription("R_WRONG_CONNECT_TIME", 7706, 4));
            base.Add(new MemoryAllocatorDescription("R_WZ_BETR_STD", 7710, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32StartVolume", 7714, 4));
            base.Add(new MemoryAllocatorDescription("R_PING_TIMEPOINT", 7718, 2));
            base.Add(new MemoryAllocatorDescription("R_BBO_tx_ptr", 7720, 2));
            base.Add(new MemoryAllocatorDescription("R_BBO_rx_ptr", 7722, 2));
            // Four bytes at 7724. The entries around it, from 7690 to 7731, are two and four bytes
            // wide and leave no address unnamed.
            base.Add(new MemoryAllocatorDescription("R_BBO_COMMAND_QUEUE", 7724, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16WmzErrorDate", 7728, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CombinedErrorDate", 7730, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8LinkLayerAnswer", 7732, 1));
            // Eight bytes, 7733 to 7740. The next 28 entries are one byte each and run without a
            // break from 7741 to 7768.
            base.Add(new MemoryAllocatorDescription("R_WZ_LCD_STRING", 7733, 8));
            base.Add(new MemoryAllocatorDescription("R_BBO_rx_byte_counter", 7741, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_checksum", 7742, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_rpt_cnt", 7743, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_nibble_counter", 7744, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_nibble_counter_Limit", 7745, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_temp", 7746, 1));
            base.Add(new MemoryAllocatorDescription("R_WZ_APP_FLAGS", 7747, 1));
            base.Add(new MemoryAllocatorDescription("R_WZDISPLAY_STEP", 7748, 1));
            base.Add(new MemoryAllocatorDescription("R_SABO_RETRY_CNT", 7749, 1));
            base.Add(new MemoryAllocatorDescription("R_WRONG_CONNECT_RETRY_CNT", 7750, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8LowerLimitSupplyVoltage", 7751, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8UpperLimitSupplyVoltage", 7752, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8LoadResistorLevel", 7753, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8BBOPhyLayerFlags", 7754, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8PhysicalLayerAnswer", 7755, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_state", 7756, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_rxtx_status", 7757, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_tx_parity", 7758, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_rx_parity", 7759, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_SHIFTREG", 7760, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_tx_data", 7761, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_rx_data", 7762, 1));
            base.Add(new MemoryAllocatorDescription("R_BBO_tx_count", 7763, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8CommErrorShifter", 7764, 1));
            base.Add(new MemoryAllocatorDescription("R_CONNECTION_STATE", 7765, 1));
            base.Add(new MemoryAllocatorDescription("R_LAST_BBO_COMMAND", 7766, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Timer4WmzTest", 7767, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Timer4WmzDisplay", 7768, 1));
            // Sixteen bytes, 7770 to 7785. Addresses 7786 and 7787 are unnamed, so the three
            // one-byte entries start at 7788.
            base.Add(new MemoryAllocatorDescription("R_s_Checksum_taskparam_current", 7770, 16));
            base.Add(new MemoryAllocatorDescription("R_u8_Checksum_set_taskflags", 7788, 1));
            base.Add(new MemoryAllocatorDescription("R_u8_Checksum_verify_taskflags", 7789, 1));
            base.Add(new MemoryAllocatorDescription("R_u8_Checksum_task_state", 7790, 1));
            // Two bytes at 7792. The next entry does not start until 7926.
            base.Add(new MemoryAllocatorDescription("R_ui16VBatt", 7792, 2));
            // A ten-byte span, 7926 to 7935, and only its first byte has its own name.
            // R_ui8_TestFunctionParamLen at 7936 lies just outside it.
            base.Add(new MemoryAllocatorDescription("R_aui8_TestCommandParam", 7926, 10));
            base.Add(new MemoryAllocatorDescription("R_ui8_TestCommandParam0", 7926, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8_TestFunctionParamLen", 7936, 1));
            base.Add(new MemoryAllocatorDescription("R_e_TestFunction_Retval", 7937, 1));
            // A ten-byte span, 7938 to 7947, with its first four bytes named 0 to 3. Address 7948,
            // the first one after the span, holds R_ui8_TestCommandAnswerLen.
            base.Add(new MemoryAllocatorDescription("R_aui8_TestCommandAnswer", 7938, 10));
            base.Add(new MemoryAllocatorDescription("R_ui8_TestCommandAnswer0", 7938, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8_TestCommandAnswer1", 7939, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8_TestCommandAnswer2", 7940, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8_TestCommandAnswer3", 7941, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8_TestCommandAnswerLen", 7948, 1));
            // Start of the 17408 cluster. The four-byte entry that follows is also split into
            // two-byte entries at 17410 and 17412.
            base.Add(new MemoryAllocatorDescription("R_ui16NetworkAddress", 17408, 2));
            base.Add(new MemoryAllocatorDescription("R_xRFInstallationDateTime", 17410, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16RFInstallationTime", 17410, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RFInstallationDate", 17412, 2));
            // A 25-byte span, 17414 to 17438. It holds one byte at 17414, a six-byte span at
            // 17415, four single bytes at 17421, a second six-byte span at 17425, four at 17431
            // and four at 17435; 1 plus 6 plus 4 plus 6 plus 4 plus 4 is 25.
            base.Add(new MemoryAllocatorDescription("R_xRFConfiguration", 17414, 25));
            // Two bytes at 17414, so this entry covers R_ui8FUNKPARA and also R_ui8DOWWOWB, the
            // first byte of R_xWBParameter at 17415.
            base.Add(new MemoryAllocatorDescription("R_ui16RFConfiguration", 17414, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8FUNKPARA", 17414, 1));
            // Six one-byte entries fill this span, 17415 to 17420. The day counts at 17421 lie
            // outside it but inside the 25-byte span.
            base.Add(new MemoryAllocatorDescription("R_xWBParameter", 17415, 6));
            base.Add(new MemoryAllocatorDescription("R_ui8DOWWOWB", 17415, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyDaysPerSaison", 17416, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyDelayDays", 17417, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyStartHour", 17418, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyStopHour", 17419, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyAverageTransmitPeriode", 17420, 1));
            // Four single-byte entries numbered 0 to 3, with an unnumbered alias on the first. The
            // OMS counts at 17431 and the entries at 17435 have the same shape.
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount", 17421, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount0", 17421, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount1", 17422, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount2", 17423, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount3", 17424, 1));
            // The same six-byte layout as the span at 17415, ten bytes higher at 17425. Its day
            // counts are likewise ten above theirs, at 17431.
            base.Add(new MemoryAllocatorDescription("R_xOMSWBParameter", 17425, 6));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSDOWWOWB", 17425, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDaysPerSaison", 17426, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDelayDays", 17427, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyStartHour", 17428, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyStopHour", 17429, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyAverageTransmitPeriode", 17430, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount", 17431, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount0", 17431, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount1", 17432, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount2", 17433, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount3", 17434, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft", 17435, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft0", 17435, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft1", 17436, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft2", 17437, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft3", 17438, 1));
            // One byte at 17439, the first address past the 25-byte span.
            base.Add(new MemoryAllocatorDescription("R_ui8OMSMask4StatusTelegram", 17439, 1));
            // One byte at 17440. Address 17441 is unnamed, so the first Ch1 entry starts at 17442.
            base.Add(new MemoryAllocatorDescription("R_ui8_STATISTIC_CRC_data_start", 17440, 1));
            // The Ch1 group is 4 bytes here, 60 for fifteen LastMonthValue entries, 28 for seven
            // LastDayValues entries, 24 for twelve differences and two single bytes: 118 bytes
            // from 17442 to 17559. The Ch2 group repeats it, so each Ch2 name sits 118 above its
            // Ch1 counterpart; for example, 17446 plus 118 gives 17564.
            base.Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueCh1", 17442, 4));
            // Fifteen four-byte entries, 15 times 4 is 60. Suffix _15 sits at the lowest address,
            // 17446, and _01 at the highest, 17502.
            base.Add(new MemoryAllocatorDescription("R_xLastMonthValuesCh1", 17446, 60));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_15", 17446, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_14", 17450, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_13", 17454, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_12", 17458, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_11", 17462, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_10", 17466, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_09", 17470, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_08", 17474, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_07", 17478, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_06", 17482, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_05", 17486, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_04", 17490, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_03", 17494, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_02", 17498, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh1_01", 17502, 4));
            // Seven four-byte entries, 7 times 4 is 28, again numbered downward as the address
            // rises.
            base.Add(new MemoryAllocatorDescription("R_xLastDayValuesCh1", 17506, 28));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh1_07", 17506, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh1_06", 17510, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh1_05", 17514, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh1_04", 17518, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh1_03", 17522, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh1_02", 17526, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh1_01", 17530, 4));
            // Twelve two-byte entries, 12 times 2 is 24, ending at 17557 just before the single
            // bytes at 17558 and 17559.
            base.Add(new MemoryAllocatorDescription("R_xMonthValueDiffCh1", 17534, 24));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_13to12", 17534, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_12to11", 17536, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_11to10", 17538, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_10to9", 17540, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_9to8", 17542, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_8to7", 17544, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_7to6", 17546, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_6to5", 17548, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_5to4", 17550, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_4to3", 17552, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_3to2", 17554, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh1_2to1", 17556, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8DRBCh1", 17558, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DRBusedCh1", 17559, 1));
            // Start of the Ch2 group, 118 bytes after the Ch1 group at 17442. Its names and sizes
            // match Ch1 entry for entry.
            base.Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueCh2", 17560, 4));
            base.Add(new MemoryAllocatorDescription("R_xLastMonthValuesCh2", 17564, 60));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_15", 17564, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_14", 17568, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_13", 17572, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_12", 17576, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_11", 17580, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_10", 17584, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_09", 17588, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_08", 17592, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_07", 17596, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_06", 17600, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_05", 17604, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_04", 17608, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_03", 17612, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_02", 17616, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastMonthValueCh2_01", 17620, 4));
            base.Add(new MemoryAllocatorDescription("R_xLastDayValuesCh2", 17624, 28));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh2_07", 17624, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh2_06", 17628, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh2_05", 17632, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh2_04", 17636, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh2_03", 17640, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh2_02", 17644, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32LastDayValuesCh2_01", 17648, 4));
            base.Add(new MemoryAllocatorDescription("R_xMonthValueDiffCh2", 17652, 24));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_13to12", 17652, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_12to11", 17654, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_11to10", 17656, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_10to9", 17658, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_9to8", 17660, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_8to7", 17662, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_7to6", 17664, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_6to5", 17666, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_5to4", 17668, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_4to3", 17670, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_3to2", 17672, 2));
            base.Add(new MemoryAllocatorDescription("R_si16MonthValueDiffCh2_2to1", 17674, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8DRBCh2", 17676, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8DRBusedCh2", 17677, 1));
            // Four two-byte entries from 17678 to 17685, directly after the Ch2 group ends at
            // 17677.
            base.Add(new MemoryAllocatorDescription("R_ui16WmzDateLastMonthend", 17678, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CutOffDate", 17680, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DateLastCutOff", 17682, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16DateLastMonthend", 17684, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16_checksum_statistic", 17686, 2));
            // Two names for the four bytes at 17688.
            base.Add(new MemoryAllocatorDescription("R_ud32OperatingHourCounter", 17688, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32OperatingHourCounter_p_100", 17688, 4));
            base.Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHour", 17692, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16RemainTime4TestMode", 17696, 2));
            base.Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHourReloadVal", 17698, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8BatChangeCounter", 17702, 1));
            // A four-byte span at 17704 whose bytes alternate between the Specific and Generic
            // names: Specific 1 at 17704, Generic 1 at 17705, Specific 2 at 17706 and Generic 2 at
            // 17707.
            base.Add(new MemoryAllocatorDescription("R_xGenericParameter", 17704, 4));
            base.Add(new MemoryAllocatorDescription("R_ui8SpecificParameterByte1", 17704, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8GenericParameterByte1", 17705, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8SpecificParameterByte2", 17706, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8GenericParameterByte2", 17707, 1));
            base.Add(new MemoryAllocatorDescription("R_ui16ErrorDate", 17708, 2));
            base.Add(new MemoryAllocatorDescription("R_xErrorCode", 17710, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16ErrorCode", 17710, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16XErrorCode", 17712, 2));
            base.Add(new MemoryAllocatorDescription("R_xActErrorCode", 17714, 4));
            base.Add(new MemoryAllocatorDescription("R_ui16ActErrorCode", 17714, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16XActErrorCode", 17716, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8TS", 17718, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8StatusFieldCh0", 17719, 1));
            // A 32-byte block, 17720 to 17751, with the same thirty names and relative offsets as
            // R_xErrorLimit at 6245. Each count therefore sits 11475 above its limit; for example,
            // 6245 plus 11475 gives 17720, and 6275 plus 11475 gives 17750.
            base.Add(new MemoryAllocatorDescription("R_xErrorCount", 17720, 32));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_NEGATIV_FLOW", 17720, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_TEMP_OUTOF_RANGE", 17721, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LOWPOWER", 17722, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_IN_HARDWARE", 17723, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_STORED_ERROR", 17724, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_AIR_IN_FLOWSENSOR", 17725, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_FSENSOR_BROKEN", 17726, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_FSENSOR_SHORTED", 17727, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_RSENSOR_BROKEN", 17728, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_RSENSOR_SHORTED", 17729, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_4WIRE_WRONG_CONNECT", 17730, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_OPTO_CREDITS_EMPTY", 17731, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_MBUS_CREDITS_EMPTY", 17732, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_FLOW_OUTOF_RANGE", 17733, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_CURRENT_SERV_UNCERTAIN", 17734, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_INIT", 17735, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_RAM", 17736, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_ROM", 17737, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_NOT_INITIALIZED", 17738, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_VSENSOR", 17739, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_TMEASURE", 17740, 1));
            // Skips 17741 just as the limit block skips 6266, which keeps offset 22 for this name.
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_SCANIF", 17742, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_MODUL", 17743, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_ARITHMETIC", 17744, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC1", 17745, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC2", 17746, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC3", 17747, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_SCANIF_RANGE", 17748, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_SABOTAGECONTACT", 17749, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_MAGNETIC_MANIPULATION", 17750, 1));
            // An 18-byte span, 17752 to 17769, made of a 12-byte span of single-byte counters and
            // a six-byte span at 17764. 12 plus 6 is 18, so R_ui16ADC12Calibration_p begins at
            // 17770.
            base.Add(new MemoryAllocatorDescription("R_xSystemErrorCounter", 17752, 18));
            base.Add(new MemoryAllocatorDescription("R_xCPUErrorCounter", 17752, 12));
            base.Add(new MemoryAllocatorDescription("R_ui8BOR_COUNTER", 17752, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8POR_COUNTER", 17753, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8NMI_COUNTER", 17754, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WATCHDOG_COUNTER", 17755, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VACANT_MEM_ACC_COUNTER", 17756, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8FETCH_IN_IO_COUNTER", 17757, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8WRONG_PSW_COUNTER", 17758, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8NIP_COUNTER", 17759, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8AOR_COUNTER", 17760, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8FRAM_ERROR_COUNTER", 17761, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8OSC_FAULT_COUNTER", 17762, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8ACCESS_VIOLATION_COUNTER", 17763, 1));
            // Six one-byte entries from 17764 to 17769, in Lock and UnLock pairs for groups 01 to
            // 03.
            base.Add(new MemoryAllocatorDescription("R_xIntHndErrorCounter", 17764, 6));
            base.Add(new MemoryAllocatorDescription("R_ui8Group01ErrLockCount", 17764, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group01ErrUnLockCount", 17765, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group02ErrLockCount", 17766, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group02ErrUnLockCount", 17767, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group03ErrLockCount", 17768, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8Group03ErrUnLockCount", 17769, 1));
            // Nine two-byte entries from 17770 to 17787, then one byte at 17788, the last entry of
            // the 17408 cluster.
            base.Add(new MemoryAllocatorDescription("R_ui16ADC12Calibration_p", 17770, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16CAL_ADC_T_GAIN", 17772, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RfConformManufacturerCode", 17774, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RfConformDV2MonthNewest", 17776, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RfConformDV1MonthOldest", 17778, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RfConformDV4MonthNewest", 17780, 2));
            base.Add(new MemoryAllocatorDescription("R_si16DCOdeviation", 17782, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16SignatureProducerKey", 17784, 2));
            base.Add(new MemoryAllocatorDescription("R_ui16RefACalibration_p", 17786, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8MediumCh0", 17788, 1));
            // Start of the last cluster, at 18432, with two bytes.
            base.Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceFlash", 18432, 2));
            // A six-byte span, 18434 to 18439. It holds two bytes at 18434, then single bytes at
            // 18436, 18437 and 18438 in Patch, Minor, Major order, and 18439 is unnamed.
            base.Add(new MemoryAllocatorDescription("R_xDeviceVersionData", 18434, 6));
            base.Add(new MemoryAllocatorDescription("R_ui16VersionBuild", 18434, 2));
            base.Add(new MemoryAllocatorDescription("R_ui8VersionPatch", 18436, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VersionMinor", 18437, 1));
            base.Add(new MemoryAllocatorDescription("R_ui8VersionMajor", 18438, 1));
            // One byte at 18440, right after the six-byte span.
            base.Add(new MemoryAllocatorDescription("R_ui8MBusSoftwareVersion", 18440, 1));
            // The final and highest entry: eleven bytes from 18441, so the table ends at 18451.
            base.Add(new MemoryAllocatorDescription("R_xBuildDate", 18441, 11));

        }
    }
}
