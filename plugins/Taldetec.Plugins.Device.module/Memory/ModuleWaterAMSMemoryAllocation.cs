/*
 * Builds a table of named regions in a module's memory. Each Add call gives one name, a start
 * address and a length in bytes, and the override keeps no other state. The entries run in rising
 * address order and fall into separate blocks, from 6144, 7168, 17408 and 18432, with unlisted
 * addresses between the blocks. Many regions overlap. A wide container entry covers the narrower
 * entries inside it, and sometimes several names share one exact start and length. The class also
 * hands out one fixed read-description object through its ReadDescription property.
 */
using Taldetec.Plugins.Device.Memory;
using System;

namespace Taldetec.Plugins.Device.module.Memory
{
    /// <summary>
    /// Derives from ModuleWaterAMSMemoryAllocationFix and fills in two overrides: the region table
    /// and the read description. It holds no field besides the read-description one below.
    /// </summary>
    public class ModuleWaterAMSMemoryAllocation : ModuleWaterAMSMemoryAllocationFix
    {
        /// <summary>
        /// Registers every region through the inherited Add, one call per name. Calls go by rising
        /// start address. Where several entries share a start, the widest comes first, so a
        /// container is always listed before the parts it holds. A part fits its container only
        /// while the part's start plus length stays at or below the container's start plus length.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // Lowest region in the table: start 6144 with length 2 covers 6144 and 6145, so the
            // next entry starts at 6146. That start-plus-length rule links most neighbouring
            // entries here.
            Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceInfo", 6144, 2));
            Add(new MemoryAllocatorDescription("R_ui32PRODUCTION_NUMBER", 6146, 4));
            // A 3-byte region at 6150 spans 6150 to 6152. The two one-byte entries after it sit
            // inside it at 6150 and 6151, so a write to either of them also changes this region.
            // The byte at 6152 has no name of its own, and 6153 follows.
            Add(new MemoryAllocatorDescription("R_ui24PRODUCTION_STATE", 6150, 3));
            Add(new MemoryAllocatorDescription("R_ud8ProductionStep", 6150, 1));
            Add(new MemoryAllocatorDescription("R_ud8FailNr", 6151, 1));
            Add(new MemoryAllocatorDescription("R_ui8HW_VERSION", 6153, 1));
            // 8 bytes from 6154 end at 6161, right before the shared slot at 6162.
            Add(new MemoryAllocatorDescription("R_xCLEAR_GAP", 6154, 8));
            // This name and the next three all describe the same 4 bytes at 6162. A change to the
            // address or length of one has to be made to all four to keep them describing one
            // region.
            Add(new MemoryAllocatorDescription("R_ud32FAB_NR", 6162, 4));
            Add(new MemoryAllocatorDescription("R_ud32MBusFabNr", 6162, 4));
            Add(new MemoryAllocatorDescription("R_FAB_NR", 6162, 4));
            Add(new MemoryAllocatorDescription("R_FABNR", 6162, 4));
            // Two names for the same 6 bytes at 6166, ending at 6171.
            Add(new MemoryAllocatorDescription("R_ALBATROS_ID", 6166, 6));
            Add(new MemoryAllocatorDescription("R_xAlbatrosID", 6166, 6));
            // Two names for 5 bytes from 6172 to 6176. The byte at 6177 has no entry, and the next
            // region starts on 6178.
            Add(new MemoryAllocatorDescription("R_GER_ASN", 6172, 5));
            Add(new MemoryAllocatorDescription("R_xOldASN", 6172, 5));
            // From here each start is the previous start plus the previous length, for example
            // 6178 + 2 = 6180, followed by single bytes up to 6192.
            Add(new MemoryAllocatorDescription("R_ui16DeviceConfiguration", 6178, 2));
            Add(new MemoryAllocatorDescription("R_ui8DRBWater", 6180, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFWater", 6181, 1));
            Add(new MemoryAllocatorDescription("R_ui8DPWater", 6182, 1));
            Add(new MemoryAllocatorDescription("R_ui8UnitWater", 6183, 1));
            Add(new MemoryAllocatorDescription("R_ui8VIFFlow", 6184, 1));
            Add(new MemoryAllocatorDescription("R_ui8DPFlow", 6185, 1));
            Add(new MemoryAllocatorDescription("R_ui8UnitFlow", 6186, 1));
            Add(new MemoryAllocatorDescription("R_ui8TamperCFG", 6187, 1));
            Add(new MemoryAllocatorDescription("R_ui8SaboTimeout1", 6188, 1));
            Add(new MemoryAllocatorDescription("R_ui8SaboTimeout2", 6189, 1));
            Add(new MemoryAllocatorDescription("R_ui8ErrLumiTimeout1", 6190, 1));
            Add(new MemoryAllocatorDescription("R_ui8ErrLumiTimeout2", 6191, 1));
            Add(new MemoryAllocatorDescription("R_ui8MaxSaboRetry", 6192, 1));
            // Starts at 6194, so the byte at 6193 after the single byte at 6192 is left without a
            // name.
            Add(new MemoryAllocatorDescription("R_ud16TlgVersionParameters", 6194, 2));
            Add(new MemoryAllocatorDescription("R_ui16ManufacturerCode", 6196, 2));
            Add(new MemoryAllocatorDescription("R_ui16AMRManufCodeSoftAdr", 6198, 2));
            Add(new MemoryAllocatorDescription("R_ui16OMSManufacturerCode", 6200, 2));
            // An 18-byte region at 6202 covering 6202 to 6219, with a second name on the next
            // line. The block entries below split it: blocks 14 down to 03 are single bytes at
            // 6202 to 6213, block 02 has 2 bytes at 6214, and block 01 has 4 bytes at 6216. That
            // gives 12 + 2 + 4 = 18, so block 01 ends exactly at 6219. Block numbers fall as
            // addresses rise.
            Add(new MemoryAllocatorDescription("R_xArtikelSachNummer", 6202, 18));
            Add(new MemoryAllocatorDescription("R_xASNNumber", 6202, 18));
            Add(new MemoryAllocatorDescription("R_xASNBlock14", 6202, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock13", 6203, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock12", 6204, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock11", 6205, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock10", 6206, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock09", 6207, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock08", 6208, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock07", 6209, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock06", 6210, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock05", 6211, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock04", 6212, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock03", 6213, 1));
            Add(new MemoryAllocatorDescription("R_xASNBlock02", 6214, 2));
            Add(new MemoryAllocatorDescription("R_xASNBlock01", 6216, 4));
            // One byte at 6220, right after the 18-byte region, so the error-limit table can begin
            // at 6221.
            Add(new MemoryAllocatorDescription("R_ui8RfFamilySymbol", 6220, 1));
            // A 32-byte table of one-byte limits, 6221 to 6252. The entries below fill offsets 0
            // to 20 (6221 to 6241) and 22 to 31 (6243 to 6252). Offset 21, at address 6242, has no
            // name. The count table at 17728 uses the same names at the same offsets, so a limit
            // and its count sit at the same distance from each table's start.
            Add(new MemoryAllocatorDescription("R_xErrorLimit", 6221, 32));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_NEGATIV_FLOW", 6221, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_TEMP_OUTOF_RANGE", 6222, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LOWPOWER", 6223, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_IN_HARDWARE", 6224, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_STORED_ERROR", 6225, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_AIR_IN_FLOWSENSOR", 6226, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_FSENSOR_BROKEN", 6227, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_FSENSOR_SHORTED", 6228, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_RSENSOR_BROKEN", 6229, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_RSENSOR_SHORTED", 6230, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_4WIRE_WRONG_CONNECT", 6231, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_OPTO_CREDITS_EMPTY", 6232, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_MBUS_CREDITS_EMPTY", 6233, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_FLOW_OUTOF_RANGE", 6234, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_CURRENT_SERV_UNCERTAIN", 6235, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_INIT", 6236, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_RAM", 6237, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_ROM", 6238, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_NOT_INITIALIZED", 6239, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_VSENSOR", 6240, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_TMEASURE", 6241, 1));
            // Jumps from 6241 to 6243 over the unnamed slot. SCANIF is at offset 22 here, and at
            // 17750 - 17728 = 22 in the count table.
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_SCANIF", 6243, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_MODUL", 6244, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_ARITHMETIC", 6245, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC1", 6246, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC2", 6247, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC3", 6248, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_SCANIF_RANGE", 6249, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_SABOTAGECONTACT", 6250, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_MAGNETIC_MANIPULATION", 6251, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORLIMIT_ELECTROMAGNETIC_DISTURBATION", 6252, 1));
            // 6253 is unlisted. This 4-byte value covers 6254 to 6257.
            Add(new MemoryAllocatorDescription("R_lwXTAL_FREQUENCY", 6254, 4));
            // 24 bytes from 6258 to 6281. The lines below split it into a 2-byte signed offset at
            // 6258 and a 22-byte remainder at 6260, since 2 + 22 = 24.
            Add(new MemoryAllocatorDescription("R_xRadioInit_S1_mode", 6258, 24));
            Add(new MemoryAllocatorDescription("R_si16XtalOffsetPpmS1", 6258, 2));
            Add(new MemoryAllocatorDescription("R_xRadioInit_S1_mode_2", 6260, 22));
            // Same 2 + 22 split as the S1 group, starting where that group ends: 6258 + 24 = 6282.
            Add(new MemoryAllocatorDescription("R_xRadioInit_C1T1_mode", 6282, 24));
            Add(new MemoryAllocatorDescription("R_si16XtalOffsetPpmC1T1", 6282, 2));
            Add(new MemoryAllocatorDescription("R_xRadioInit_C1T1_mode_2", 6284, 22));
            // Two 4-byte values, 6306 to 6313.
            Add(new MemoryAllocatorDescription("R_xPALevel", 6306, 4));
            Add(new MemoryAllocatorDescription("R_xLoadCapacity", 6310, 4));
            // 14 bytes, 6314 to 6327, followed directly by the 8-byte profile at 6328 to 6335.
            Add(new MemoryAllocatorDescription("R_PKT_C1_Init", 6314, 14));
            Add(new MemoryAllocatorDescription("R_xMode4Profile", 6328, 8));
            // Three 3-byte entries at 6336, 6339 and 6342 end at 6344. 6345 is unlisted, and the
            // next region starts on 6346.
            Add(new MemoryAllocatorDescription("R_PKT_S1_Init", 6336, 3));
            Add(new MemoryAllocatorDescription("R_PKT_S1m_Init", 6339, 3));
            Add(new MemoryAllocatorDescription("R_PKT_T1_Init", 6342, 3));
            Add(new MemoryAllocatorDescription("R_ui16AESConfiguration", 6346, 2));
            // 16 bytes, 6348 to 6363.
            Add(new MemoryAllocatorDescription("R_xTimeouts4SpiritDrive", 6348, 16));
            Add(new MemoryAllocatorDescription("R_ui16OMSTransmitPeriode", 6364, 2));
            // Seven single bytes from 6366 to 6372. The table below starts at 6374, so 6373 stays
            // unnamed.
            Add(new MemoryAllocatorDescription("R_ui8TestPALevel", 6366, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfS1ServiceConfiguration", 6367, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfAESMode", 6368, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfLaengenanpassung4AMR", 6369, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfLaengenanpassung4OMS", 6370, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfManufacturerConfiguration", 6371, 1));
            Add(new MemoryAllocatorDescription("R_ui8RfFineTimingMasks", 6372, 1));
            // A 30-byte table at 6374 split into fifteen 2-byte entries, TSM0 to TSM14. Entry TSMn
            // sits at 6374 + 2n, so TSM14 is at 6374 + 28 = 6402 and ends at 6403.
            Add(new MemoryAllocatorDescription("R_TsmTable", 6374, 30));
            Add(new MemoryAllocatorDescription("R_TSM0", 6374, 2));
            Add(new MemoryAllocatorDescription("R_TSM1", 6376, 2));
            Add(new MemoryAllocatorDescription("R_TSM2", 6378, 2));
            Add(new MemoryAllocatorDescription("R_TSM3", 6380, 2));
            Add(new MemoryAllocatorDescription("R_TSM4", 6382, 2));
            Add(new MemoryAllocatorDescription("R_TSM5", 6384, 2));
            Add(new MemoryAllocatorDescription("R_TSM6", 6386, 2));
            Add(new MemoryAllocatorDescription("R_TSM7", 6388, 2));
            Add(new MemoryAllocatorDescription("R_TSM8", 6390, 2));
            Add(new MemoryAllocatorDescription("R_TSM9", 6392, 2));
            Add(new MemoryAllocatorDescription("R_TSM10", 6394, 2));
            Add(new MemoryAllocatorDescription("R_TSM11", 6396, 2));
            Add(new MemoryAllocatorDescription("R_TSM12", 6398, 2));
            Add(new MemoryAllocatorDescription("R_TSM13", 6400, 2));
            Add(new MemoryAllocatorDescription("R_TSM14", 6402, 2));
            // 18 bytes at 6404 holding TSM15 to TSM23, nine 2-byte entries; TSM23 at 6420 ends at
            // 6421. TSM24 is outside this table and shares 6422 with the control parameters below.
            Add(new MemoryAllocatorDescription("R_XTsmTable", 6404, 18));
            Add(new MemoryAllocatorDescription("R_TSM15", 6404, 2));
            Add(new MemoryAllocatorDescription("R_TSM16", 6406, 2));
            Add(new MemoryAllocatorDescription("R_TSM17", 6408, 2));
            Add(new MemoryAllocatorDescription("R_TSM18", 6410, 2));
            Add(new MemoryAllocatorDescription("R_TSM19", 6412, 2));
            Add(new MemoryAllocatorDescription("R_TSM20", 6414, 2));
            Add(new MemoryAllocatorDescription("R_TSM21", 6416, 2));
            Add(new MemoryAllocatorDescription("R_TSM22", 6418, 2));
            Add(new MemoryAllocatorDescription("R_TSM23", 6420, 2));
            // 24 bytes, 6422 to 6445, with nested groups. It holds a 14-byte regulation group of
            // seven 2-byte values (6422 to 6435), one 2-byte value at 6436, and an 8-byte activity
            // group at 6438, so 14 + 2 + 8 = 24. Four names start at 6422: this region, the
            // regulation group, HystP and TSM24.
            Add(new MemoryAllocatorDescription("R_s_EsiCtrlParams", 6422, 24));
            Add(new MemoryAllocatorDescription("R_xEsiRegulationValues", 6422, 14));
            Add(new MemoryAllocatorDescription("R_si16HystP", 6422, 2));
            // Same start and length as the line above, so TSM24 and HystP name one 2-byte slot.
            Add(new MemoryAllocatorDescription("R_TSM24", 6422, 2));
            Add(new MemoryAllocatorDescription("R_si16HystN", 6424, 2));
            Add(new MemoryAllocatorDescription("R_si16Watch", 6426, 2));
            Add(new MemoryAllocatorDescription("R_si16ShiftUp", 6428, 2));
            Add(new MemoryAllocatorDescription("R_si16ShiftDown", 6430, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMittelwertMax", 6432, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMittelwertMin", 6434, 2));
            // Lies inside the 24-byte parameter region but after the 14-byte regulation group,
            // which ends at 6435.
            Add(new MemoryAllocatorDescription("R_ui16EsiDacStartwertRecommanded", 6436, 2));
            // 8 bytes at 6438. It holds a 6-byte group of three 2-byte divider values (IDLE at
            // 6438, FAST at 6440, KALIB at 6442) plus the 2-byte timeout at 6444. It ends at 6445,
            // the last byte of the parameter region.
            Add(new MemoryAllocatorDescription("R_xActivityControlValues", 6438, 8));
            Add(new MemoryAllocatorDescription("R_aTsmClkDividerValues", 6438, 6));
            Add(new MemoryAllocatorDescription("R_ui16TsmClkDividerValues_IDLE", 6438, 2));
            Add(new MemoryAllocatorDescription("R_ui16TsmClkDividerValues_FAST", 6440, 2));
            Add(new MemoryAllocatorDescription("R_ui16TsmClkDividerValues_KALIB", 6442, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiActivityTimeout", 6444, 2));
            // 128 bytes, 6446 to 6573. The one-byte entries that follow start right after, at
            // 6574.
            Add(new MemoryAllocatorDescription("R_PsmTable", 6446, 128));
            Add(new MemoryAllocatorDescription("R_ui8EsiTsmSettleLumiDuration", 6574, 1));
            Add(new MemoryAllocatorDescription("R_ui8EsiTsmActiveLumiDuration", 6575, 1));
            // Three 2-byte values at 6576, 6578 and 6580, then one byte at 6582. 6583 is unlisted,
            // so the 4-byte values below begin on 6584.
            Add(new MemoryAllocatorDescription("R_ui16HigherTempCrystallCorrection", 6576, 2));
            Add(new MemoryAllocatorDescription("R_ui16LowerTempCrystallCorrection", 6578, 2));
            Add(new MemoryAllocatorDescription("R_si16MidTemp4CrystallCorrection", 6580, 2));
            Add(new MemoryAllocatorDescription("R_si8StaticCrystalCorrection", 6582, 1));
            // Three 4-byte values, 6584 to 6595.
            Add(new MemoryAllocatorDescription("R_ui32Ene_IR_Pon", 6584, 4));
            Add(new MemoryAllocatorDescription("R_ui32Ene_IR", 6588, 4));
            Add(new MemoryAllocatorDescription("R_ui32Ene_IR_Emergency", 6592, 4));
            // Three 2-byte words at 6596, 6598 and 6600, ending at 6601.
            Add(new MemoryAllocatorDescription("R_ui16CONFIG_WORD_OF_DEVICE2", 6596, 2));
            Add(new MemoryAllocatorDescription("R_ui16CONFIG_WORD_OF_DEVICE3", 6598, 2));
            Add(new MemoryAllocatorDescription("R_ui16CONFIG_WORD_OF_DEVICE6", 6600, 2));
            // 20 bytes, 6602 to 6621. Seven 2-byte values (6602 to 6615) and five single bytes
            // (6616 to 6620) fill 19 of them. So 6621 belongs to this region but has no name of
            // its own.
            Add(new MemoryAllocatorDescription("R_xRfAsynAndChargeTimes", 6602, 20));
            Add(new MemoryAllocatorDescription("R_ui16AMRGapAsynTLG", 6602, 2));
            Add(new MemoryAllocatorDescription("R_ui16OMSGapAsynTLG", 6604, 2));
            Add(new MemoryAllocatorDescription("R_ui16AMRSyn1stStartDistance", 6606, 2));
            Add(new MemoryAllocatorDescription("R_ui16OMSSyn1stStartDistance", 6608, 2));
            Add(new MemoryAllocatorDescription("R_ui16AMRAsynTDistance", 6610, 2));
            Add(new MemoryAllocatorDescription("R_ui16OMSAsynTDistance", 6612, 2));
            Add(new MemoryAllocatorDescription("R_ui16AMRAsynMonTDistance", 6614, 2));
            Add(new MemoryAllocatorDescription("R_ui8AMRNrOfInst", 6616, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSNrOfInst", 6617, 1));
            Add(new MemoryAllocatorDescription("R_ui8AMRNrOfAsyn", 6618, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSNrOfAsyn", 6619, 1));
            Add(new MemoryAllocatorDescription("R_ui8AMRNrOfAsynMon", 6620, 1));
            // 6622 is the first byte after the 20-byte region.
            Add(new MemoryAllocatorDescription("R_ui16Timeout4VQuiet", 6622, 2));
            // Both offset entries are 8 bytes long, 6624 to 6631 and 6632 to 6639. The length
            // given here is what sets their size.
            Add(new MemoryAllocatorDescription("R_ui16SOffset", 6624, 8));
            Add(new MemoryAllocatorDescription("R_ui16ASOffset", 6632, 8));
            // Two single bytes at 6640 and 6641; nothing is listed from 6642 to 6659.
            Add(new MemoryAllocatorDescription("R_ui8_S1_mode_PARampStepWidth", 6640, 1));
            Add(new MemoryAllocatorDescription("R_ui8_C1T1_mode_PARampStepWidth", 6641, 1));
            // 2 bytes at 6660. The next two lines name its halves: the lo byte at 6660 and the hi
            // byte at 6661.
            Add(new MemoryAllocatorDescription("R_ui16CPU_DeviceID", 6660, 2));
            Add(new MemoryAllocatorDescription("R_ui8CPU_DeviceIDlo", 6660, 1));
            Add(new MemoryAllocatorDescription("R_ui8CPU_DeviceIDhi", 6661, 1));
            // Two single bytes at 6662 and 6663; 6664 and 6665 are unlisted.
            Add(new MemoryAllocatorDescription("R_ui8CPU_HardwareRevision", 6662, 1));
            Add(new MemoryAllocatorDescription("R_ui8CPU_FirmwareRevision", 6663, 1));
            // 10 bytes, 6666 to 6675. A 4-byte value and two 2-byte positions fill 8 of them, so
            // 6674 and 6675 lie inside the record without names.
            Add(new MemoryAllocatorDescription("R_xUniqueDieRecord", 6666, 10));
            Add(new MemoryAllocatorDescription("R_ui32LotWaferID", 6666, 4));
            Add(new MemoryAllocatorDescription("R_ui16DieXposition", 6670, 2));
            Add(new MemoryAllocatorDescription("R_ui16DieYposition", 6672, 2));
            // 16 bytes from 6704 to 6719, the last region of this block. The next block starts at
            // 7168.
            Add(new MemoryAllocatorDescription("R_xRandomNumberSeed", 6704, 16));
            // 2 bytes at 7168, seen either as one word or, through the next two names, as single
            // bytes at 7168 and 7169.
            Add(new MemoryAllocatorDescription("R_ui16TestCommand", 7168, 2));
            Add(new MemoryAllocatorDescription("R_ui8TestFunctionStates", 7168, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestFunctionValue", 7169, 1));
            Add(new MemoryAllocatorDescription("R_ui16LastTestCommand", 7170, 2));
            // Three single bytes from 7172 to 7174; 7175 is unlisted.
            Add(new MemoryAllocatorDescription("R_ui8TestModeTimeoutCounter", 7172, 1));
            Add(new MemoryAllocatorDescription("R_e_TestFunction_Retval", 7173, 1));
            Add(new MemoryAllocatorDescription("R_ui8_TestCommandAnswerLen", 7174, 1));
            // 6 bytes, 7176 to 7181, nested over several levels. A 1-byte time zone sits at 7176.
            // Then comes a 5-byte region at 7177 with two names, holding a 1-byte second at 7177
            // and a 4-byte region at 7178 with four names. That 4-byte region splits into a 2-byte
            // time at 7178 (minute 7178, hour 7179) and a 2-byte date at 7180 (day 7180, month
            // 7181). Changing any one length here moves the end of every level that contains it.
            Add(new MemoryAllocatorDescription("R_xDateClockSecTimeZone", 7176, 6));
            Add(new MemoryAllocatorDescription("R_si8TimeZone", 7176, 1));
            Add(new MemoryAllocatorDescription("R_xDateClockSec", 7177, 5));
            Add(new MemoryAllocatorDescription("R_UHR_SEC", 7177, 5));
            Add(new MemoryAllocatorDescription("R_ui8Second", 7177, 1));
            // Four names for one 4-byte region, 7178 to 7181.
            Add(new MemoryAllocatorDescription("R_ui32MBusClock", 7178, 4));
            Add(new MemoryAllocatorDescription("R_xDateClock", 7178, 4));
            Add(new MemoryAllocatorDescription("R_xMBusClock", 7178, 4));
            Add(new MemoryAllocatorDescription("R_UHR", 7178, 4));
            Add(new MemoryAllocatorDescription("R_ui16Time", 7178, 2));
            Add(new MemoryAllocatorDescription("R_ui8Minute", 7178, 1));
            Add(new MemoryAllocatorDescription("R_ui8Hour", 7179, 1));
            Add(new MemoryAllocatorDescription("R_ui16Date", 7180, 2));
            Add(new MemoryAllocatorDescription("R_ui8Day", 7180, 1));
            Add(new MemoryAllocatorDescription("R_ui8Month", 7181, 1));
            // Follows the 6-byte clock region: 7176 + 6 = 7182.
            Add(new MemoryAllocatorDescription("R_ui8SystemTimeCounter", 7182, 1));
            // Two 2-byte counts at 7184 and 7186 and two single bytes at 7188 and 7189. 7183 and
            // 7190 to 7195 are unlisted.
            Add(new MemoryAllocatorDescription("R_ui16SingleTestRfDuration", 7184, 2));
            Add(new MemoryAllocatorDescription("R_ui16TestRfRepeatCnt", 7186, 2));
            Add(new MemoryAllocatorDescription("R_ui8TestRfPeriode", 7188, 1));
            Add(new MemoryAllocatorDescription("R_ui8TestRfPeriodeTimer", 7189, 1));
            // Two 2-byte words at 7196 and 7198; 7200 and 7201 are unlisted.
            Add(new MemoryAllocatorDescription("R_ui16SoftwareInterruptFlags", 7196, 2));
            Add(new MemoryAllocatorDescription("R_ui16TinySystemForcedReset", 7198, 2));
            Add(new MemoryAllocatorDescription("R_ui16IR_BYTECOUNT", 7202, 2));
            Add(new MemoryAllocatorDescription("R_ui16IRDA_PH_STATE", 7204, 2));
            // 4 bytes from 7206 to 7209, followed by four single bytes from 7210 to 7213.
            Add(new MemoryAllocatorDescription("R_ui32IrDA_Kredit", 7206, 4));
            Add(new MemoryAllocatorDescription("R_ui8OPTO_SHIFTER", 7210, 1));
            Add(new MemoryAllocatorDescription("R_IRDA_SREG", 7211, 1));
            Add(new MemoryAllocatorDescription("R_ui8IR_SESSION_TIMEOUT", 7212, 1));
            Add(new MemoryAllocatorDescription("R_ui8IR_RX_TX_STATE", 7213, 1));
            // 8 bytes at 7214, made of four 2-byte slots numbered 0 to 3, with slot n at 7214 +
            // 2n. The unnumbered 2-byte name and slot 0 both map to 7214. The groups at 7226, 7236
            // and 7244 repeat this 8-byte pattern.
            Add(new MemoryAllocatorDescription("R_xRFOMSSubSecound", 7214, 8));
            Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound", 7214, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound0", 7214, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound1", 7216, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound2", 7218, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFOMSSubSecound3", 7220, 2));
            // Two 2-byte values at 7222 and 7224, sitting between two 8-byte groups and ending at
            // 7225.
            Add(new MemoryAllocatorDescription("R_si16ArtificialXtalOffest", 7222, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFrechargeTimer", 7224, 2));
            Add(new MemoryAllocatorDescription("R_xRFSynchronousTimer", 7226, 8));
            Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer", 7226, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer0", 7226, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer1", 7228, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer2", 7230, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFSynchronousTimer3", 7232, 2));
            // 2 bytes at 7234, right after the group above ends at 7233.
            Add(new MemoryAllocatorDescription("R_ui16RFSynchronousPeriod", 7234, 2));
            Add(new MemoryAllocatorDescription("R_xRFWalkbyTimer", 7236, 8));
            Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer", 7236, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer0", 7236, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer1", 7238, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer2", 7240, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFWalkbyTimer3", 7242, 2));
            Add(new MemoryAllocatorDescription("R_xRFTimer", 7244, 8));
            Add(new MemoryAllocatorDescription("R_ui16RFTimer", 7244, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFTimer0", 7244, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFTimer1", 7246, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFTimer2", 7248, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFTimer3", 7250, 2));
            // Two single bytes at 7252 and 7253, then a 4-byte region from 7254 to 7257.
            Add(new MemoryAllocatorDescription("R_ui8SavedProfilNr", 7252, 1));
            Add(new MemoryAllocatorDescription("R_ui8SavedProfilNr2nd", 7253, 1));
            Add(new MemoryAllocatorDescription("R_xRFStatusByte", 7254, 4));
            // Two single bytes at 7258 and 7259.
            Add(new MemoryAllocatorDescription("R_ui8SpiritPartNum", 7258, 1));
            Add(new MemoryAllocatorDescription("R_ui8SpiritVersNum", 7259, 1));
            // 4 bytes at 7260, seen as four one-byte counters 0 to 3. Counter n is at 7260 + n,
            // and the unnumbered name equals counter 0. The groups at 7264 and 7268 use the same
            // pattern.
            Add(new MemoryAllocatorDescription("R_xTelegramCount", 7260, 4));
            Add(new MemoryAllocatorDescription("R_ui8TelegramCount", 7260, 1));
            Add(new MemoryAllocatorDescription("R_ui8TelegramCount0", 7260, 1));
            Add(new MemoryAllocatorDescription("R_ui8TelegramCount1", 7261, 1));
            Add(new MemoryAllocatorDescription("R_ui8TelegramCount2", 7262, 1));
            Add(new MemoryAllocatorDescription("R_ui8TelegramCount3", 7263, 1));
            Add(new MemoryAllocatorDescription("R_xRFFineTimingSubSecound", 7264, 4));
            Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound", 7264, 1));
            Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound0", 7264, 1));
            Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound1", 7265, 1));
            Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound2", 7266, 1));
            Add(new MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound3", 7267, 1));
            Add(new MemoryAllocatorDescription("R_xRFFineTimingAccASYN", 7268, 4));
            Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN", 7268, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN0", 7268, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN1", 7269, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN2", 7270, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN3", 7271, 1));
            // A single byte at 7302; 7272 to 7301 are unlisted.
            Add(new MemoryAllocatorDescription("R_ui8PrimadIR", 7302, 1));
            // Four one-byte entries from 7386 to 7389, with the unnumbered name sharing entry 0.
            // Unlike the groups above, no container entry covers all four.
            Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber", 7386, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber0", 7386, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber1", 7387, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber2", 7388, 1));
            Add(new MemoryAllocatorDescription("R_ui8RFAccessNumber3", 7389, 1));
            Add(new MemoryAllocatorDescription("R_ui16WMbus_AirBus_Bufferhandle", 7452, 2));
            // Two 8-byte entries, then two 4-byte entries, packed from 7454 to 7477.
            Add(new MemoryAllocatorDescription("R_xLISTEN_ADR", 7454, 8));
            Add(new MemoryAllocatorDescription("R_xLISTEN_ADR_MASK", 7462, 8));
            Add(new MemoryAllocatorDescription("R_xLISTEN_FABNR", 7470, 4));
            Add(new MemoryAllocatorDescription("R_xLISTEN_FABNR_MASK", 7474, 4));
            // Four 2-byte values from 7480 to 7487; 7478 and 7479 are unlisted.
            Add(new MemoryAllocatorDescription("R_ui16RFCompleteLength", 7480, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFRestLength", 7482, 2));
            Add(new MemoryAllocatorDescription("R_ui16WMbus_Frame_Bufferhandle", 7484, 2));
            Add(new MemoryAllocatorDescription("R_pui8RFDatapointer", 7486, 2));
            // Three 2-byte values from 7496 to 7501, ending right before the 42-byte region.
            Add(new MemoryAllocatorDescription("R_si16ChipTemperature", 7496, 2));
            Add(new MemoryAllocatorDescription("R_ui16DynamicCrystalCorrectionCount", 7498, 2));
            Add(new MemoryAllocatorDescription("R_ui16DynamicCrystalCorrectionLastIncrement", 7500, 2));
            // 42 bytes, 7502 to 7543. It begins with five 2-byte counters (7502 to 7511), two
            // single bytes, a 2-byte flag word at 7514 and one byte at 7516; 7517 has no name.
            // Then come three channels of four 2-byte values each, 8 bytes per channel, starting
            // at 7518 + 8n. A 2-byte check word at 7542 ends the region exactly at 7543.
            Add(new MemoryAllocatorDescription("R_s_instEsiCtrl", 7502, 42));
            Add(new MemoryAllocatorDescription("R_ui16EsiPulsesCurrent", 7502, 2));
            Add(new MemoryAllocatorDescription("R_si16EsiPulsCount", 7504, 2));
            Add(new MemoryAllocatorDescription("R_si16EsiPulsCountMeasCycle", 7506, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiPulsCountActivity", 7508, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiPulsCountHMI", 7510, 2));
            Add(new MemoryAllocatorDescription("R_ui8EsiActivityState", 7512, 1));
            Add(new MemoryAllocatorDescription("R_ui8EsiActivityTimer", 7513, 1));
            Add(new MemoryAllocatorDescription("R_ui16EsiFlags", 7514, 2));
            Add(new MemoryAllocatorDescription("R_ui8EsiStaticCalibState", 7516, 1));
            // Channel 0 holds min, max, mean and start values at 7518, 7520, 7522 and 7524;
            // channels 1 and 2 repeat this at +8 and +16.
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMinVarCh0", 7518, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMaxVarCh0", 7520, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMeanValueCh0", 7522, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacStartValueCh0", 7524, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMinVarCh1", 7526, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMaxVarCh1", 7528, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMeanValueCh1", 7530, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacStartValueCh1", 7532, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMinVarCh2", 7534, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMaxVarCh2", 7536, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacMeanValueCh2", 7538, 2));
            Add(new MemoryAllocatorDescription("R_ui16EsiDacStartValueCh2", 7540, 2));
            // Last 2 bytes of the 42-byte region: 7502 + 42 - 2 = 7542.
            Add(new MemoryAllocatorDescription("R_ui16MinMaxCheck", 7542, 2));
            Add(new MemoryAllocatorDescription("R_ui16ActiveEsiIntFlags", 7544, 2));
            Add(new MemoryAllocatorDescription("R_ui16CriticalTsmState4ESI2", 7546, 2));
            Add(new MemoryAllocatorDescription("R_ui16LongerCriticalTsmState4ESI2", 7548, 2));
            Add(new MemoryAllocatorDescription("R_ui16InLineTestState", 7550, 2));
            Add(new MemoryAllocatorDescription("R_ui16ICTDebounceShifter", 7552, 2));
            Add(new MemoryAllocatorDescription("R_ui16ICTDebounceCounter", 7554, 2));
            // 4 bytes at 7556, then two names for the same 2 bytes at 7560.
            Add(new MemoryAllocatorDescription("R_ud32LeakageLastVolume", 7556, 4));
            Add(new MemoryAllocatorDescription("R_ui16LeakageHorCounter", 7560, 2));
            Add(new MemoryAllocatorDescription("R_ui16LeakageTime", 7560, 2));
            Add(new MemoryAllocatorDescription("R_ui16LumiBlCnt", 7562, 2));
            // From 7562 to 7579, a gapless run of 2-byte values at 7562, 7564 and 7566, 4-byte
            // values at 7568 and 7572, and 2-byte values at 7576 and 7578.
            Add(new MemoryAllocatorDescription("R_ui16TemporaryPassword", 7564, 2));
            Add(new MemoryAllocatorDescription("R_si16L1n", 7566, 2));
            Add(new MemoryAllocatorDescription("R_ud32NegFlowLastVolume", 7568, 4));
            Add(new MemoryAllocatorDescription("R_ud32NegFlowVolumeDif", 7572, 4));
            Add(new MemoryAllocatorDescription("R_ui16NMI_REASON", 7576, 2));
            Add(new MemoryAllocatorDescription("R_ui16VBatt", 7578, 2));
            // Seven single bytes from 7580 to 7586. 7587 is unlisted, so the next word starts on
            // 7588.
            Add(new MemoryAllocatorDescription("R_ui8ParaShifter", 7580, 1));
            Add(new MemoryAllocatorDescription("R_ui8Timer4SetDeviceSeal", 7581, 1));
            Add(new MemoryAllocatorDescription("R_ui8StaticCrystalCorrectionCount", 7582, 1));
            Add(new MemoryAllocatorDescription("R_ui8TSMStoppCountDown", 7583, 1));
            Add(new MemoryAllocatorDescription("R_ui8EsiTamperShifter", 7584, 1));
            Add(new MemoryAllocatorDescription("R_ui8SaboTimer", 7585, 1));
            Add(new MemoryAllocatorDescription("R_ui8SaboRetryCnt", 7586, 1));
            Add(new MemoryAllocatorDescription("R_ui16BUFFERTIMEOUTCOUNT", 7588, 2));
            Add(new MemoryAllocatorDescription("R_ui16BUFFERERMISSCOUNT", 7590, 2));
            Add(new MemoryAllocatorDescription("R_ui16BUFFERWRONGHANDLECOUNT", 7592, 2));
            // 18 bytes, 7594 to 7611, then 4 flag bytes from 7612 to 7615, directly before the
            // first buffer.
            Add(new MemoryAllocatorDescription("R_xBUFFER_REST_LIVETIME", 7594, 18));
            Add(new MemoryAllocatorDescription("R_xBUFFERFLAGS", 7612, 4));
            // Four 18-byte short buffers, each starting 18 after the one before: 7616, 7634, 7652
            // and 7670. The last one ends at 7687.
            Add(new MemoryAllocatorDescription("R_xSHORTBUFFER0", 7616, 18));
            Add(new MemoryAllocatorDescription("R_xSHORTBUFFER1", 7634, 18));
            Add(new MemoryAllocatorDescription("R_xSHORTBUFFER2", 7652, 18));
            Add(new MemoryAllocatorDescription("R_xSHORTBUFFER3", 7670, 18));
            // Two 72-byte buffers at 7688 and 7760 (7688 + 72). The second ends at 7831, just
            // before the first long buffer.
            Add(new MemoryAllocatorDescription("R_xMIDBUFFER0", 7688, 72));
            Add(new MemoryAllocatorDescription("R_xMIDBUFFER1", 7760, 72));
            // Each long buffer is described as two entries: 200 bytes, then 92 bytes starting
            // right after. For example, 7832 + 200 = 8032. A read of the whole buffer has to
            // combine both parts.
            Add(new MemoryAllocatorDescription("R_xLONGBUFFER0_part1", 7832, 200));
            Add(new MemoryAllocatorDescription("R_xLONGBUFFER0_part2", 8032, 92));
            // Each long buffer takes 200 + 92 = 292 bytes. So buffer 1 starts at 7832 + 292 =
            // 8124, and buffer 2 at 8124 + 292 = 8416.
            Add(new MemoryAllocatorDescription("R_xLONGBUFFER1_part1", 8124, 200));
            Add(new MemoryAllocatorDescription("R_xLONGBUFFER1_part2", 8324, 92));
            Add(new MemoryAllocatorDescription("R_xLONGBUFFER2_part1", 8416, 200));
            // The last part ends at 8707 (8616 + 92 - 1), so the next region starts at 8708.
            Add(new MemoryAllocatorDescription("R_xLONGBUFFER2_part2", 8616, 92));
            // 16 bytes, 8708 to 8723, followed by a 2-byte value at 8724 and three single bytes
            // from 8726 to 8728.
            Add(new MemoryAllocatorDescription("R_s_Checksum_taskparam_current", 8708, 16));
            Add(new MemoryAllocatorDescription("R_ui16_Checksum_HW_crcval_ccitt16", 8724, 2));
            Add(new MemoryAllocatorDescription("R_u8_Checksum_set_taskflags", 8726, 1));
            Add(new MemoryAllocatorDescription("R_u8_Checksum_verify_taskflags", 8727, 1));
            Add(new MemoryAllocatorDescription("R_u8_Checksum_task_state", 8728, 1));
            // Entries from here to the end of the block are spaced apart: 2 bytes at 8734, one
            // byte at 8745, 4 bytes at 8746 and 2 bytes at 8772.
            Add(new MemoryAllocatorDescription("R_ui16SpriritHWState", 8734, 2));
            Add(new MemoryAllocatorDescription("R_ui8_slowtick_counter", 8745, 1));
            Add(new MemoryAllocatorDescription("R_xWBHalfSec", 8746, 4));
            Add(new MemoryAllocatorDescription("R_ui16FIRST_WORD_IN_STACK", 8772, 2));
            // 32 bytes, 8774 to 8805, directly after the word at 8772. This is the last entry of
            // the block.
            Add(new MemoryAllocatorDescription("R_xSTACK_NEXT_WORDS", 8774, 32));
            // First entry of the block at 17408. Two 4-byte values fill 17408 to 17415.
            Add(new MemoryAllocatorDescription("R_ud32CurrentValueWater", 17408, 4));
            Add(new MemoryAllocatorDescription("R_ud32ValueWaterRev", 17412, 4));
            Add(new MemoryAllocatorDescription("R_ui16NetworkAddress", 17416, 2));
            // From 17416 on, values follow back to back. There are three 2-byte values, two 8-byte
            // regions at 17422 and 17430, a 16-byte region at 17438, and two single bytes at 17454
            // and 17455.
            Add(new MemoryAllocatorDescription("R_i16SpiritChecNewStateLimit", 17418, 2));
            Add(new MemoryAllocatorDescription("R_i16SpiritChecNewStateErrorCount", 17420, 2));
            Add(new MemoryAllocatorDescription("R_xLimits4SpiritTXrefuse", 17422, 8));
            Add(new MemoryAllocatorDescription("R_xCounter4SpiritTXrefuse", 17430, 8));
            Add(new MemoryAllocatorDescription("R_xCounter4SpiritTXall", 17438, 16));
            Add(new MemoryAllocatorDescription("R_i8SpiritLastNewStateDuringErr", 17454, 1));
            Add(new MemoryAllocatorDescription("R_i8SpiritLastOldStateDuringErr", 17455, 1));
            // 25 bytes, 17456 to 17480. Three names overlap at 17456: this region, a 2-byte word
            // and a 1-byte value. The 2-byte word also covers 17457, the first byte of the 6-byte
            // group that starts there. That group has six single-byte settings, followed by four
            // day counters at 17463. The OMS group at 17467 repeats this layout 10 bytes later,
            // with its counters at 17473. Four more counters from 17477 to 17480 close the region
            // at 17456 + 25 - 1.
            Add(new MemoryAllocatorDescription("R_xRFConfiguration", 17456, 25));
            Add(new MemoryAllocatorDescription("R_ui16RFConfiguration", 17456, 2));
            Add(new MemoryAllocatorDescription("R_ui8FUNKPARA", 17456, 1));
            Add(new MemoryAllocatorDescription("R_xWBParameter", 17457, 6));
            Add(new MemoryAllocatorDescription("R_ui8DOWWOWB", 17457, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyDaysPerSaison", 17458, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyDelayDays", 17459, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyStartHour", 17460, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyStopHour", 17461, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyAverageTransmitPeriode", 17462, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount", 17463, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount0", 17463, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount1", 17464, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount2", 17465, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbyDayCount3", 17466, 1));
            // Same six-byte layout as the group at 17457, with each field 10 bytes further on;
            // start hour is at 17460 there and 17470 here.
            Add(new MemoryAllocatorDescription("R_xOMSWBParameter", 17467, 6));
            Add(new MemoryAllocatorDescription("R_ui8OMSDOWWOWB", 17467, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDaysPerSaison", 17468, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDelayDays", 17469, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyStartHour", 17470, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyStopHour", 17471, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyAverageTransmitPeriode", 17472, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount", 17473, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount0", 17473, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount1", 17474, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount2", 17475, 1));
            Add(new MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount3", 17476, 1));
            // Last four bytes of the 25-byte region: counters 0 to 3 at 17477 + n, with the
            // unnumbered name sharing counter 0.
            Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft", 17477, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft0", 17477, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft1", 17478, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft2", 17479, 1));
            Add(new MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft3", 17480, 1));
            // Two single bytes at 17481 and 17482, just past the 25-byte region; 17483 is
            // unlisted.
            Add(new MemoryAllocatorDescription("R_ui8OMSMask4StatusTelegram", 17481, 1));
            Add(new MemoryAllocatorDescription("R_ui8_STATISTIC_CRC_data_start", 17482, 1));
            // Two 2-byte values at 17484 and 17486, ending right before the shared slot at 17488.
            Add(new MemoryAllocatorDescription("R_ui16CutOffDate", 17484, 2));
            Add(new MemoryAllocatorDescription("R_ui16MBRightsSetup", 17486, 2));
            // Three names for the 4 bytes from 17488 to 17491.
            Add(new MemoryAllocatorDescription("R_ud32DEVICE_ID", 17488, 4));
            Add(new MemoryAllocatorDescription("R_DEVICE_ID", 17488, 4));
            Add(new MemoryAllocatorDescription("R_IDNR", 17488, 4));
            // Two names for one byte at 17492; 17493 is unlisted.
            Add(new MemoryAllocatorDescription("R_ui8MediumCh0", 17492, 1));
            Add(new MemoryAllocatorDescription("R_ui8MediumWater", 17492, 1));
            // 2 bytes at 17494 and one byte at 17496; 17497 is unlisted.
            Add(new MemoryAllocatorDescription("R_sd16Zaehler1", 17494, 2));
            Add(new MemoryAllocatorDescription("R_ui8Nenner1", 17496, 1));
            // Two pairs of shared names: two names for the 2 bytes at 17498 and two names for the
            // 2 bytes at 17500.
            Add(new MemoryAllocatorDescription("R_ud16LeakageVolumeLimit", 17498, 2));
            Add(new MemoryAllocatorDescription("R_ui16LeakageVolumeThreshold", 17498, 2));
            Add(new MemoryAllocatorDescription("R_ui16LeakageHorThreshold", 17500, 2));
            Add(new MemoryAllocatorDescription("R_ui16LeakageTimeLimit", 17500, 2));
            // 4-byte values at 17502, 17506 (two names) and 17510, ending at 17513.
            Add(new MemoryAllocatorDescription("R_ud32NegFlowVolumeLimit", 17502, 4));
            Add(new MemoryAllocatorDescription("R_ud32CustomerLocation", 17506, 4));
            Add(new MemoryAllocatorDescription("R_CUSTOMER_LOCATION", 17506, 4));
            Add(new MemoryAllocatorDescription("R_ud32RFsmartStartVolumeThreshold", 17510, 4));
            // 16 bytes, 17514 to 17529.
            Add(new MemoryAllocatorDescription("R_xAESKey", 17514, 16));
            // 4 bytes at 17530, split into two 2-byte fields at 17530 and 17532.
            Add(new MemoryAllocatorDescription("R_xAutorisation", 17530, 4));
            Add(new MemoryAllocatorDescription("R_ui16UserID", 17530, 2));
            Add(new MemoryAllocatorDescription("R_ui16UserPassword", 17532, 2));
            // Two 4-byte values at 17534 and 17538, ending at 17541.
            Add(new MemoryAllocatorDescription("R_ud32LastCutOffValueWater", 17534, 4));
            Add(new MemoryAllocatorDescription("R_ud32VLastCutOffValueWater", 17538, 4));
            // 60 bytes, 17542 to 17601, holding fifteen 4-byte values numbered 15 down to 01 as
            // addresses rise. Value 15 is at 17542, and value 01 is at 17542 + 14 × 4 = 17598.
            Add(new MemoryAllocatorDescription("R_xLastMonthValuesWater", 17542, 60));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater15", 17542, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater14", 17546, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater13", 17550, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater12", 17554, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater11", 17558, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater10", 17562, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater09", 17566, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater08", 17570, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater07", 17574, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater06", 17578, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater05", 17582, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater04", 17586, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater03", 17590, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater02", 17594, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastMonthValueWater01", 17598, 4));
            // 24 bytes, 17602 to 17625. It holds twelve 2-byte signed differences in the same
            // falling order, from 13to12 at 17602 to 2to1 at 17624.
            Add(new MemoryAllocatorDescription("R_xMonthValueDifferencesWater", 17602, 24));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater13to12", 17602, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater12to11", 17604, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater11to10", 17606, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater10to9", 17608, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater9to8", 17610, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater8to7", 17612, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater7to6", 17614, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater6to5", 17616, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater5to4", 17618, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater4to3", 17620, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater3to2", 17622, 2));
            Add(new MemoryAllocatorDescription("R_si16MonthValueDifferenceWater2to1", 17624, 2));
            // 28 bytes, 17626 to 17653: seven 4-byte values, with 07 at 17626 down to 01 at 17650.
            Add(new MemoryAllocatorDescription("R_xLastDayValuesWater", 17626, 28));
            Add(new MemoryAllocatorDescription("R_ud32LastDayValueWater07", 17626, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastDayValueWater06", 17630, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastDayValueWater05", 17634, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastDayValueWater04", 17638, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastDayValueWater03", 17642, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastDayValueWater02", 17646, 4));
            Add(new MemoryAllocatorDescription("R_ud32LastDayValueWater01", 17650, 4));
            // One byte at 17654. 17655 is unlisted, then eight 2-byte values run from 17656 to
            // 17671.
            Add(new MemoryAllocatorDescription("R_ui8DRBusedWater", 17654, 1));
            Add(new MemoryAllocatorDescription("R_ud16ChecksLastCutOffValueWater", 17656, 2));
            Add(new MemoryAllocatorDescription("R_ud16ChecksLastMonthValueWater", 17658, 2));
            Add(new MemoryAllocatorDescription("R_ui16DateLastDay", 17660, 2));
            Add(new MemoryAllocatorDescription("R_ui16DateLastCutOff", 17662, 2));
            Add(new MemoryAllocatorDescription("R_ui16DateVLastCutOff", 17664, 2));
            Add(new MemoryAllocatorDescription("R_ui16DateLastMonthend", 17666, 2));
            Add(new MemoryAllocatorDescription("R_ui16_checksum_statistic", 17668, 2));
            // Two names for the 4 bytes at 17670.
            Add(new MemoryAllocatorDescription("R_ud32OperatingHourCounter", 17670, 4));
            Add(new MemoryAllocatorDescription("R_xOperatingHourCounter", 17670, 4));
            // 4 bytes at 17674, 2 at 17678, 4 at 17680 and 1 at 17684; 17685 is unlisted.
            Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHour", 17674, 4));
            Add(new MemoryAllocatorDescription("R_ui16RemainTime4TestMode", 17678, 2));
            Add(new MemoryAllocatorDescription("R_ud32MaxOperatingHourReloadVal", 17680, 4));
            Add(new MemoryAllocatorDescription("R_ui8BatChangeCounter", 17684, 1));
            // 4 bytes from 17686 to 17689.
            Add(new MemoryAllocatorDescription("R_xGenericParameter", 17686, 4));
            // 4 bytes at 17690, split into a 2-byte time and then a 2-byte date, the same
            // time-before-date order as the clock region at 7178.
            Add(new MemoryAllocatorDescription("R_xRFInstallationDateTime", 17690, 4));
            Add(new MemoryAllocatorDescription("R_ui16RFInstallationTime", 17690, 2));
            Add(new MemoryAllocatorDescription("R_ui16RFInstallationDate", 17692, 2));
            // 4 bytes at 17694, then 2-byte values at 17698 and 17700.
            Add(new MemoryAllocatorDescription("R_xRF1stInstallationDateTime", 17694, 4));
            Add(new MemoryAllocatorDescription("R_ui16CountOfCriticalCutOffDateChanges", 17698, 2));
            Add(new MemoryAllocatorDescription("R_ui16ErrorDate", 17700, 2));
            // 4 bytes at 17702, split into two 2-byte codes. The region at 17706 repeats this
            // split.
            Add(new MemoryAllocatorDescription("R_xErrorCode", 17702, 4));
            Add(new MemoryAllocatorDescription("R_ui16ErrorCode", 17702, 2));
            Add(new MemoryAllocatorDescription("R_ui16XErrorCode", 17704, 2));
            Add(new MemoryAllocatorDescription("R_xActErrorCode", 17706, 4));
            Add(new MemoryAllocatorDescription("R_ui16ActErrorCode", 17706, 2));
            Add(new MemoryAllocatorDescription("R_ui16XActErrorCode", 17708, 2));
            // From 17710 to 17727 come 2 bytes, 4 bytes at 17712, three 2-byte dates, 4 bytes at
            // 17722 and two single bytes. The run ends just before the count table.
            Add(new MemoryAllocatorDescription("R_ui16TamperState", 17710, 2));
            Add(new MemoryAllocatorDescription("R_ud32CurrentValueAtSaboErr", 17712, 4));
            Add(new MemoryAllocatorDescription("R_ui16SaboFirstStartDate", 17716, 2));
            Add(new MemoryAllocatorDescription("R_ui16SaboLastStartDate", 17718, 2));
            Add(new MemoryAllocatorDescription("R_ui16SaboErrorDate", 17720, 2));
            Add(new MemoryAllocatorDescription("R_ui32SaboErrTime", 17722, 4));
            Add(new MemoryAllocatorDescription("R_ui8TS", 17726, 1));
            Add(new MemoryAllocatorDescription("R_ui8StatusField", 17727, 1));
            // A 32-byte count table, 17728 to 17759, laid out like the limit table at 6221.
            // Offsets 0 to 20 and 22 to 31 are named, and offset 21 (17749) is left unnamed.
            Add(new MemoryAllocatorDescription("R_xErrorCount", 17728, 32));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_NEGATIV_FLOW", 17728, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_TEMP_OUTOF_RANGE", 17729, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LOWPOWER", 17730, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_IN_HARDWARE", 17731, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_STORED_ERROR", 17732, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_AIR_IN_FLOWSENSOR", 17733, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_FSENSOR_BROKEN", 17734, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_FSENSOR_SHORTED", 17735, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_RSENSOR_BROKEN", 17736, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_RSENSOR_SHORTED", 17737, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_4WIRE_WRONG_CONNECT", 17738, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_OPTO_CREDITS_EMPTY", 17739, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_MBUS_CREDITS_EMPTY", 17740, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_FLOW_OUTOF_RANGE", 17741, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_CURRENT_SERV_UNCERTAIN", 17742, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_INIT", 17743, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_RAM", 17744, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_ROM", 17745, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_NOT_INITIALIZED", 17746, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_VSENSOR", 17747, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_TMEASURE", 17748, 1));
            // Skips 17749, offset 21, matching the skip at 6242 in the limit table.
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_SCANIF", 17750, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_MODUL", 17751, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_ARITHMETIC", 17752, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC1", 17753, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC2", 17754, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC3", 17755, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_SCANIF_RANGE", 17756, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_SABOTAGECONTACT", 17757, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_MAGNETIC_MANIPULATION", 17758, 1));
            Add(new MemoryAllocatorDescription("R_ui8ERRORCOUNT_ELECTROMAGNETIC_DISTURBATION", 17759, 1));
            // One byte at 17760, right after the count table; 17761 is unlisted.
            Add(new MemoryAllocatorDescription("R_ui8SaboAufsetzCnt", 17760, 1));
            // 18 bytes, 17762 to 17779. It holds a 12-byte group of one-byte counters (17762 to
            // 17773) and a 6-byte group of three lock and unlock pairs (17774 to 17779), so 12 + 6
            // = 18.
            Add(new MemoryAllocatorDescription("R_xSystemErrorCounter", 17762, 18));
            Add(new MemoryAllocatorDescription("R_xCPUErrorCounter", 17762, 12));
            Add(new MemoryAllocatorDescription("R_ui8BOR_COUNTER", 17762, 1));
            Add(new MemoryAllocatorDescription("R_ui8POR_COUNTER", 17763, 1));
            Add(new MemoryAllocatorDescription("R_ui8NMI_COUNTER", 17764, 1));
            Add(new MemoryAllocatorDescription("R_ui8WATCHDOG_COUNTER", 17765, 1));
            Add(new MemoryAllocatorDescription("R_ui8VACANT_MEM_ACC_COUNTER", 17766, 1));
            Add(new MemoryAllocatorDescription("R_ui8FETCH_IN_IO_COUNTER", 17767, 1));
            Add(new MemoryAllocatorDescription("R_ui8WRONG_PSW_COUNTER", 17768, 1));
            Add(new MemoryAllocatorDescription("R_ui8NIP_COUNTER", 17769, 1));
            Add(new MemoryAllocatorDescription("R_ui8AOR_COUNTER", 17770, 1));
            Add(new MemoryAllocatorDescription("R_ui8FRAM_ERROR_COUNTER", 17771, 1));
            Add(new MemoryAllocatorDescription("R_ui8OSC_FAULT_COUNTER", 17772, 1));
            Add(new MemoryAllocatorDescription("R_ui8ACCESS_VIOLATION_COUNTER", 17773, 1));
            // Pairs are ordered lock then unlock, so the lock count of group n is at 17774 + 2(n -
            // 1); group 02 is at 17776.
            Add(new MemoryAllocatorDescription("R_xIntHndErrorCounter", 17774, 6));
            Add(new MemoryAllocatorDescription("R_ui8Group01ErrLockCount", 17774, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group01ErrUnLockCount", 17775, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group02ErrLockCount", 17776, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group02ErrUnLockCount", 17777, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group03ErrLockCount", 17778, 1));
            Add(new MemoryAllocatorDescription("R_ui8Group03ErrUnLockCount", 17779, 1));
            // 17780 to 17783 are unlisted. Five 2-byte values run from 17784 to 17793.
            Add(new MemoryAllocatorDescription("R_ui16RfConformManufacturerCode", 17784, 2));
            Add(new MemoryAllocatorDescription("R_ui16RfConformDV2MonthNewest", 17786, 2));
            Add(new MemoryAllocatorDescription("R_ui16RfConformDV1MonthOldest", 17788, 2));
            Add(new MemoryAllocatorDescription("R_ui16RfConformDV4MonthNewest", 17790, 2));
            Add(new MemoryAllocatorDescription("R_si16DCOdeviation", 17792, 2));
            // Two 6-byte regions at 17794 and 17800, then a 32-byte region at 17806 ending at
            // 17837.
            Add(new MemoryAllocatorDescription("R_InterruptFlagSource", 17794, 6));
            Add(new MemoryAllocatorDescription("R_EsiPeriodTable", 17800, 6));
            Add(new MemoryAllocatorDescription("R_xDEVICE_ADR", 17806, 32));
            // Two 4-byte values at 17840 and 17844; 17848 to 17863 are unlisted.
            Add(new MemoryAllocatorDescription("R_ud32RFsmartStartVolumeP", 17840, 4));
            Add(new MemoryAllocatorDescription("R_ud32RFsmartStartVolumeN", 17844, 4));
            // 16 bytes, 17864 to 17879.
            Add(new MemoryAllocatorDescription("R_xAESsubKeyK2", 17864, 16));
            // 12 + 28 + 28 + 28 bytes packed back to back at 17880, 17892, 17920 and 17948, with
            // the last one ending at 17975.
            Add(new MemoryAllocatorDescription("R_xHeaderBlocs", 17880, 12));
            Add(new MemoryAllocatorDescription("R_xBodyBlocs", 17892, 28));
            Add(new MemoryAllocatorDescription("R_xBody2Blocs", 17920, 28));
            Add(new MemoryAllocatorDescription("R_xTailBlocs", 17948, 28));
            // First entry of the block at 18432.
            Add(new MemoryAllocatorDescription("R_ui16ChecksumDeviceFlash", 18432, 2));
            // 6 bytes, 18434 to 18439. A 2-byte build value comes first, then patch, minor and
            // major bytes at 18436 to 18438. 18439 lies inside the region without a name of its
            // own, and the next entry starts at 18434 + 6 = 18440.
            Add(new MemoryAllocatorDescription("R_xDeviceVersionData", 18434, 6));
            Add(new MemoryAllocatorDescription("R_ui16VersionBuild", 18434, 2));
            Add(new MemoryAllocatorDescription("R_ui8VersionPatch", 18436, 1));
            Add(new MemoryAllocatorDescription("R_ui8VersionMinor", 18437, 1));
            Add(new MemoryAllocatorDescription("R_ui8VersionMajor", 18438, 1));
            Add(new MemoryAllocatorDescription("R_ui8MBusSoftwareVersion", 18440, 1));
            // 11 bytes, 18441 to 18451, the highest region in the table.
            Add(new MemoryAllocatorDescription("R_xBuildDate", 18441, 11));
        }

        /// <summary>
        /// Created once when the object is constructed. The getter below returns this same instance
        /// on every call, so all readers of the property share it.
        /// </summary>
        private ReadDescriptionCollection _readDescription = new ModuleWaterAMSReadDescription();

        /// <summary>
        /// Overrides the inherited property with the description held in the field above.
        /// </summary>
        public override ReadDescriptionCollection ReadDescription
        {
            get { return _readDescription; }
        }
    }
}
