/*
 * Builds a table of named memory regions for one firmware of a water device. AddMemoryAllocation
 * calls the inherited Add once per region, passing a MemoryAllocatorDescription that holds a name,
 * a start address and a byte length. The ReadDescription override returns a WaterReadDescription
 * kept in a per-instance field. Most regions lie in bands starting at 0x1800, 0x1c00, 0x4400 and
 * 0x4800, with a few entries outside them, such as 0xa20 and 0x19d1. Entries overlap in two ways:
 * alias names repeat one address and length exactly, and block entries share their start with the
 * smaller fields inside them.
 */
using System;


namespace Taldetec.Plugins.Device.water.Memory
{
    /// <summary>
    /// Address map for firmware V100R1789. Each entry gives a name, a start address and a length in
    /// bytes. Several names often share one address: some are aliases of the same bytes, and some
    /// are a block that contains smaller fields. Moving an entry means checking every other name
    /// that starts inside its range.
    /// </summary>
    public class WaterMemoryAllocationV100R1789 : WaterMemoryAllocationFix
    {
        #region //////////////////////////////////////////////  AddMemoryAllocation  /////////////////////////////////////////////

        /// <summary>
        /// Registers every named region for this firmware. Entries are not kept in strict address
        /// order by size: a block entry comes before the fields inside it, and aliases sit next to
        /// each other.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // An 8-byte region that sits below the 0x1800 block, apart from the device-info data
            // that follows.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLCDMEM", 0xa20, 0x8));
            // First field of the 0x1800 block. The checksum comes before the data it is stored
            // with, so changing any later field in this block may also need this value updated.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumDeviceInfo", 0x1800, 0x2));
            // Four bytes, 0x1802 to 0x1805. They follow the 2-byte checksum and end exactly where
            // the production state starts at 0x1806.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32PRODUCTION_NUMBER", 0x1802, 0x4));
            // A 3-byte production state starting at 0x1806. The two single-byte entries below
            // reuse its first two bytes, so writing the whole state also overwrites both of them.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui24PRODUCTION_STATE", 0x1806, 0x3));
            // Byte 0 of the 3-byte state. Writing only this name leaves 0x1807 and 0x1808 as they
            // were.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8ProductionStep", 0x1806, 0x1));
            // Byte 1 of the state. The third byte, 0x1808, has no single-byte name, so it is
            // reached only through R_ui24PRODUCTION_STATE.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud8FailNr", 0x1807, 0x1));
            // The state ends at 0x1806 + 3 = 0x1809, so this byte follows it with no gap and no
            // overlap.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8HW_VERSION", 0x1809, 0x1));
            // Eight bytes, 0x180a to 0x1811. 0x180a + 8 = 0x1812, the shared start of the
            // device-id aliases, so the two ranges touch but do not overlap.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCLEAR_GAP", 0x180a, 0x8));
            // Six names map the same 4 bytes at 0x1812. Reading or writing any one of them touches
            // the same memory, so they must keep the same address and length.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32DEVICE_ID", 0x1812, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MBusFabNr", 0x1812, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_DEVICE_ID", 0x1812, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_FAB_NR", 0x1812, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_FABNR", 0x1812, 0x4));
            // The id ends at 0x1812 + 4 = 0x1816, which is exactly where the R_ALBATROS_ID pair
            // begins.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_IDNR", 0x1812, 0x4));
            // Two names for the same 6 bytes, 0x1816 to 0x181b.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ALBATROS_ID", 0x1816, 0x6));
            // Ends at 0x1816 + 6 = 0x181c, the first byte of the R_GER_ASN pair.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAlbatrosID", 0x1816, 0x6));
            // Two names for the same 5 bytes. They end at 0x1820, leaving 0x1821 unmapped before
            // 0x1822.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_GER_ASN", 0x181c, 0x5));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xOldASN", 0x181c, 0x5));
            // Two names for one 4-byte field.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CustomerLocation", 0x1822, 0x4));
            // Ends at 0x1822 + 4 = 0x1826, the start of the leakage threshold that follows.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_CUSTOMER_LOCATION", 0x1822, 0x4));
            // From here to 0x182f the fields are packed back to back: 2 bytes at 0x1826, 4 at
            // 0x1828, 2 at 0x182c and 2 at 0x182e.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16LeakageHorThreshold", 0x1826, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32RFsmartStartVolumeThreshold", 0x1828, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CutOffDate", 0x182c, 0x2));
            // Ends at 0x182e + 2 = 0x1830, the first byte of R_xAESKey.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MBRightsSetup", 0x182e, 0x2));
            // A 16-byte region, 0x1830 to 0x183f, which ends exactly where the authorisation block
            // begins.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAESKey", 0x1830, 0x10));
            // A 4-byte block split into two 2-byte fields: user ID at 0x1840 and password at
            // 0x1842 (2 + 2 = 4).
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xAutorisation", 0x1840, 0x4));
            // The lower half of R_xAutorisation. Writing the 4-byte block also replaces this value
            // and the password.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16UserID", 0x1840, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16UserPassword", 0x1842, 0x2));
            // Starts at 0x1840 + 4 = 0x1844, right after the authorisation block. It is followed
            // by another 2-byte field at 0x1846.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DeviceConfiguration", 0x1844, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFrecoverTime4PowerQuiet", 0x1846, 0x2));
            // Two names for the same single byte.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MediumWater", 0x1848, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_MEDIUM", 0x1848, 0x1));
            // A single byte at 0x1849, directly after the medium byte. It is a different address
            // from R_ui8DRBusedVolume at 0x44a0.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DRBVolume", 0x1849, 0x1));
            // Two 2-byte fields at 0x184a and 0x184c. The second ends at 0x184e, where the 18-byte
            // range starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16TlgVersionParameters", 0x184a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16TlgVersionHydraulic", 0x184c, 0x2));
            // Two names cover the full 0x12 = 18 bytes. Blocks 14 to 03 are 12 single bytes
            // (0x184e to 0x1859), block 02 is 2 bytes and block 01 is 4 bytes, so 12 + 2 + 4 = 18.
            // The range ends at 0x1860, where the VIF block starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xArtikelSachNummer", 0x184e, 0x12));
            // An exact alias of R_xArtikelSachNummer. Writing either name rewrites all fourteen
            // block entries below.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNNumber", 0x184e, 0x12));
            // Block numbers count down as the address goes up. Block14 is the lowest byte and
            // Block01 the highest field.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock14", 0x184e, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock13", 0x184f, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock12", 0x1850, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock11", 0x1851, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock10", 0x1852, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock09", 0x1853, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock08", 0x1854, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock07", 0x1855, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock06", 0x1856, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock05", 0x1857, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock04", 0x1858, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock03", 0x1859, 0x1));
            // Block02 covers 0x185a to 0x185b. Block01 covers 0x185c to 0x185f, and 0x185c + 4 =
            // 0x1860 closes the 18-byte range.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock02", 0x185a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xASNBlock01", 0x185c, 0x4));
            // An 8-byte VIF block, 0x1860 to 0x1867, made of single-byte fields. The cold-meter
            // and heat-meter names share the first byte.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xVIFs", 0x1860, 0x8));
            // The cold-meter and heat-meter names map the same byte, so a value written through
            // one is read back through the other.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFColdMeter", 0x1860, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFHeatMeter", 0x1860, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFVolume", 0x1861, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFWaterMeter01", 0x1862, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFWaterMeter02", 0x1863, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFTestEnergy", 0x1864, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFTestVolume", 0x1865, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFFlow", 0x1866, 0x1));
            // The last VIF byte, 0x1860 + 7 = 0x1867. The 8-byte block ends at 0x1868.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VIFPower", 0x1867, 0x1));
            // This 4-byte field sits directly between the VIF block and the error-limit block.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32ThresFlow4MaxDuration", 0x1868, 0x4));
            // A 0x20 = 32-byte error-limit table from 0x186c up to 0x188c, which is where the
            // impulse settings start. Each limit is one byte at a fixed offset inside the table.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xErrorLimit", 0x186c, 0x20));
            // Offset 0 of the table. Each limit here sits at 0x186c plus its offset, one byte per
            // entry.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_NEGATIV_FLOW", 0x186c, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_TEMP_OUTOF_RANGE", 0x186d, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_LOWPOWER", 0x186e, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_IN_HARDWARE", 0x186f, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_STORED_ERROR", 0x1870, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_AIR_IN_FLOWSENSOR", 0x1871, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_FSENSOR_BROKEN", 0x1872, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_FSENSOR_SHORTED", 0x1873, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_RSENSOR_BROKEN", 0x1874, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_RSENSOR_SHORTED", 0x1875, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_4WIRE_WRONG_CONNECT", 0x1876, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_OPTO_CREDITS_EMPTY", 0x1877, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_MBUS_CREDITS_EMPTY", 0x1878, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_FLOW_OUTOF_RANGE", 0x1879, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_CURRENT_SERV_UNCERTAIN", 0x187a, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_INIT", 0x187b, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_RAM", 0x187c, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_ROM", 0x187d, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_NOT_INITIALIZED", 0x187e, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_VSENSOR", 0x187f, 0x1));
            // Offset 0x1880 - 0x186c = 20, the 21st byte of the table. All 21 bytes from 0x186c up
            // to here have a name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_TMEASURE", 0x1880, 0x1));
            // The offsets jump from 0x1880 to 0x1882 here, so byte 0x1881 of the table has no
            // name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_SCANIF", 0x1882, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_MODUL", 0x1883, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_ARITHMETIC", 0x1884, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC1", 0x1885, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC2", 0x1886, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_LC3", 0x1887, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_SCANIF_RANGE", 0x1888, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_SABOTAGECONTACT", 0x1889, 0x1));
            // At offset 0x188a - 0x186c = 30. Byte 0x188b, the last byte of the 32-byte table, has
            // no name either, so 30 of the 32 bytes are named.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORLIMIT_MAGNETIC_MANIPULATION", 0x188a, 0x1));
            // The impulse limits are 2-byte fields. The two single bytes at 0x1890 and 0x1891
            // follow them.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpLimitEn", 0x188c, 0x2));
            // Starts at 0x188c + 2 = 0x188e and ends at 0x1890, where the single bytes begin.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpLimitVol", 0x188e, 0x2));
            // Two single bytes, 0x1890 and 0x1891. The next entry starts at 0x1892.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PrImpAuflEn", 0x1890, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PrImpAuflVol", 0x1891, 0x1));
            // Four bytes, 0x1892 to 0x1895. It ends exactly where the S1 radio init block starts
            // at 0x1896.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_lwXTAL_FREQUENCY", 0x1892, 0x4));
            // A 0x18 = 24-byte S1 radio init block. It holds a 2-byte crystal offset at 0x1896 and
            // a 0x16 = 22-byte remainder at 0x1898 (2 + 22 = 24). It ends at 0x18ae.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRadioInit_S1_mode", 0x1896, 0x18));
            // The first 2 bytes of the S1 block. Writing the whole 24-byte block also replaces
            // this offset.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16XtalOffsetPpmS1", 0x1896, 0x2));
            // 0x1898 + 0x16 = 0x18ae, the end of the S1 block.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRadioInit_S1_mode_2", 0x1898, 0x16));
            // The C1T1 block has the same layout as the S1 block: 2-byte offset plus 22-byte
            // remainder. It starts where S1 ends and runs to 0x18c6.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRadioInit_C1T1_mode", 0x18ae, 0x18));
            // The same position inside its block as the S1 offset, shifted by 0x18: 0x1896 + 0x18
            // = 0x18ae.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16XtalOffsetPpmC1T1", 0x18ae, 0x2));
            // 0x18b0 + 0x16 = 0x18c6, where R_xPALevel starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRadioInit_C1T1_mode_2", 0x18b0, 0x16));
            // Two 4-byte regions, 0x18c6 to 0x18c9 and 0x18ca to 0x18cd. The packet init fields
            // start at 0x18ce.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xPALevel", 0x18c6, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLoadCapacity", 0x18ca, 0x4));
            // Packet init fields of 0xe, 8 and then 3 bytes each follow one another from 0x18ce to
            // 0x18ec.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_C1_Init", 0x18ce, 0xe));
            // Starts at 0x18ce + 0xe = 0x18dc, directly after the C1 packet init.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xMode4Profile", 0x18dc, 0x8));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_S1_Init", 0x18e4, 0x3));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_S1m_Init", 0x18e7, 0x3));
            // Ends at 0x18ea + 3 = 0x18ed. That byte has no name, and the next field starts at
            // 0x18ee.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_PKT_T1_Init", 0x18ea, 0x3));
            // The manufacturer code and the OMS manufacturer code at 0x18f0 are two separate
            // 2-byte fields, not aliases.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ManufacturerCode", 0x18ee, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16OMSManufacturerCode", 0x18f0, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16AESConfiguration", 0x18f2, 0x2));
            // Ends at 0x18f4 + 2 = 0x18f6, the start of the 16-byte timeout region.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16OMSTransmitPeriode", 0x18f4, 0x2));
            // A 16-byte region that ends at 0x1906. The single-byte RF fields start there.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTimeouts4SpiritDrive", 0x18f6, 0x10));
            // Six single bytes, 0x1906 to 0x190b. The last one ends exactly where the 54-byte
            // calibration region starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfFineTimingMasks", 0x1906, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestPALevel", 0x1907, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfS1ServiceConfiguration", 0x1908, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfLaengenanpassung4AMR", 0x1909, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfLaengenanpassung4OMS", 0x190a, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfManufacturerConfiguration", 0x190b, 0x1));
            // The outer calibration region is 0x36 = 54 bytes. It holds the 0x1c-byte flow
            // calibration at 0x190c and the 0x1a-byte temperature calibration at 0x1928 (28 + 26 =
            // 54), ending at 0x1942.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowCalibrationAll", 0x190c, 0x36));
            // Two names for the same 0x1c = 28 bytes: fourteen 2-byte values, QK0 to QK9 followed
            // by Qhi, Qlo, Vnorm and Qnorm.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowCalibration", 0x190c, 0x1c));
            // The second name for the 28-byte flow calibration. It also shares its start with
            // R_ui16QK0, so writing it changes all fourteen 2-byte values.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_QK0_BL28", 0x190c, 0x1c));
            // Each value QKn sits at 0x190c + 2 * n. For example, QK9 is at 0x190c + 18 = 0x191e.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK0", 0x190c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK1", 0x190e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK2", 0x1910, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK3", 0x1912, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK4", 0x1914, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK5", 0x1916, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK6", 0x1918, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK7", 0x191a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK8", 0x191c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16QK9", 0x191e, 0x2));
            // The four values after QK9 continue the same 2-byte step: Qhi at 0x1920, Qlo at
            // 0x1922, Vnorm at 0x1924 and Qnorm at 0x1926.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Qhi", 0x1920, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Qlo", 0x1922, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Vnorm", 0x1924, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Qnorm", 0x1926, 0x2));
            // 26 bytes, 0x1928 to 0x1941, with no named sub-fields. It fills the rest of
            // R_xFlowCalibrationAll.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowTempCalibration", 0x1928, 0x1a));
            // A 0x3e = 62-byte region from 0x1942 to 0x1980, where the crystal correction fields
            // begin.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowMetrologyParams", 0x1942, 0x3e));
            // Three 2-byte fields at 0x1980, 0x1982 and 0x1984 start exactly at the end of the
            // metrology region.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16HigherTempCrystallCorrection", 0x1980, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16LowerTempCrystallCorrection", 0x1982, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MidTemp4CrystallCorrection", 0x1984, 0x2));
            // A signed single byte at 0x1986. Byte 0x1987 has no name, and the next field starts
            // on 0x1988.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8StaticCrystalCorrection", 0x1986, 0x1));
            // Three 4-byte values at 0x1988, 0x198c and 0x1990, packed back to back and ending at
            // 0x1994.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32Ene_IR_Pon", 0x1988, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32Ene_IR", 0x198c, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32Ene_IR_Emergency", 0x1990, 0x4));
            // Nine 2-byte timeouts, 9 * 2 = 18 = 0x12 bytes: 0x1994 + 0x12 = 0x19a6, where
            // R_au8_map_hex starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_STARTIC", 0x1994, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_WAITFOR_SYNC", 0x1996, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_INSYNCSEQ", 0x1998, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_SEND_SYNC_QUIT_3RD", 0x199a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_RECEIVE_DATA", 0x199c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_RX_RESYNC", 0x199e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_RXTXTIME", 0x19a0, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_TXRXTIME", 0x19a2, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16_TimeoutIR_QCORR_DELAYTIME", 0x19a4, 0x2));
            // Two 16-byte tables placed back to back, 0x19a6 to 0x19c5.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_au8_map_hex", 0x19a6, 0x10));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_au8_map_bcd", 0x19b6, 0x10));
            // After R_au8_map_bcd ends at 0x19c5, bytes 0x19c6 to 0x19d0 have no name. This 4-byte
            // table starts on the odd address 0x19d1 and ends at 0x19d4.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_au8_LCD_fsm_ManualDisplayTest_timeouts", 0x19d1, 0x4));
            // Three CPU fields from 0x1a04 to 0x1a07. They are the last entries below the 0x1c00
            // band.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CPU_DeviceID", 0x1a04, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CPU_FirmwareRevision", 0x1a06, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8CPU_HardwareRevision", 0x1a07, 0x1));
            // A 2-byte command word. The two entries below are its low byte (0x1c00) and high byte
            // (0x1c01).
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TestCommand", 0x1c00, 0x2));
            // This byte shares 0x1c00 with R_ui16TestCommand, so writing the 2-byte command also
            // replaces it.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestFunctionStates", 0x1c00, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestFunctionValue", 0x1c01, 0x1));
            // Three single bytes, 0x1c02 to 0x1c04. Byte 0x1c05 has no name, so R_ud32Flow starts
            // on the even address 0x1c06.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8PrTestState", 0x1c02, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestModeTimeoutCounter", 0x1c03, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8IsImpulseActive", 0x1c04, 0x1));
            // A 4-byte and a 2-byte flow value at separate addresses, 0x1c06 and 0x1c0a. They do
            // not overlap.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32Flow", 0x1c06, 0x4));
            // A signed 2-byte value at 0x1c0a to 0x1c0b. It ends at 0x1c0c, where the date and
            // time block starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16Flow", 0x1c0a, 0x2));
            // A nested date and time layout. The 6-byte block is a 1-byte time zone plus a 5-byte
            // clock with seconds. That clock is a 1-byte second plus a 4-byte clock. The 4-byte
            // clock is a 2-byte time (minute, hour) plus a 2-byte date (day, month). 1 + 1 + 2 + 2
            // = 6.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDateClockSecTimeZone", 0x1c0c, 0x6));
            // Byte 0 of the 6-byte block. Writing the whole block replaces the time zone together
            // with the clock.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8TimeZone", 0x1c0c, 0x1));
            // Five bytes, 0x1c0d to 0x1c11. It ends where the block ends, because 0x1c0c + 6 =
            // 0x1c12.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDateClockSec", 0x1c0d, 0x5));
            // Another name for the same 5 bytes as the clock with seconds.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_UHR_SEC", 0x1c0d, 0x5));
            // With R_xDateClockSec and R_UHR_SEC, three names start at 0x1c0d, but only this one
            // is limited to the seconds byte.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Second", 0x1c0d, 0x1));
            // Four names for the same 4 bytes at 0x1c0e.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32MBusClock", 0x1c0e, 0x4));
            // All four 4-byte names cover 0x1c0e to 0x1c11. They end at 0x1c12, the start of
            // R_ui8SystemTimeCounter.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDateClock", 0x1c0e, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xMBusClock", 0x1c0e, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_UHR", 0x1c0e, 0x4));
            // The time half is the lower two bytes: the minute at 0x1c0e and the hour at 0x1c0f.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Time", 0x1c0e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Minute", 0x1c0e, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Hour", 0x1c0f, 0x1));
            // The date half is the upper two bytes: the day at 0x1c10 and the month at 0x1c11. A
            // write to any 4-byte clock name replaces all four of these bytes at once.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16Date", 0x1c10, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Day", 0x1c10, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Month", 0x1c11, 0x1));
            // One byte at 0x1c12. Byte 0x1c13 has no name, and the next 2-byte field starts at
            // 0x1c14.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SystemTimeCounter", 0x1c12, 0x1));
            // The RF test fields run from 0x1c14 to 0x1c19: two 2-byte values, then two single
            // bytes at 0x1c18 and 0x1c19.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SingleTestRfDuration", 0x1c14, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TestRfRepeatCnt", 0x1c16, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestRfPeriode", 0x1c18, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TestRfPeriodeTimer", 0x1c19, 0x1));
            // A separate byte at 0x1c1a, not an alias of R_ui8TestFunctionStates at 0x1c00. Byte
            // 0x1c1b has no name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8LastTestFunctionStates", 0x1c1a, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SoftwareInterruptFlags", 0x1c1c, 0x2));
            // One byte at 0x1c1e. The eight bytes 0x1c1f to 0x1c26 have no names before the signed
            // byte at 0x1c27.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8InterruptGroupFlags", 0x1c1e, 0x1));
            // A signed single byte at 0x1c27. It is followed by two 2-byte pointers at 0x1c28 and
            // 0x1c2a.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si8IrdaSessionTimeout", 0x1c27, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFTabPointer", 0x1c28, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFDataPointer", 0x1c2a, 0x2));
            // An 8-byte group of four 2-byte values. The first one also has an unnumbered alias at
            // the same address. The timer groups that follow at 0x1c3a, 0x1c42 and 0x1c4a use the
            // same pattern.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFOMSSubSecound", 0x1c2c, 0x8));
            // The unnumbered name and the 0 name are exact aliases of the first 2-byte value.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFOMSSubSecound", 0x1c2c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFOMSSubSecound0", 0x1c2c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFOMSSubSecound1", 0x1c2e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFOMSSubSecound2", 0x1c30, 0x2));
            // The fourth value, at 0x1c2c + 3 * 2 = 0x1c32. It ends the 8-byte block at 0x1c34.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFOMSSubSecound3", 0x1c32, 0x2));
            // Three 2-byte fields, 0x1c34 to 0x1c39. They sit between the sub-second group and the
            // synchronous timer group.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16ArtificialXtalOffest", 0x1c34, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFConfigurationOrSignature", 0x1c36, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFrechargeTimer", 0x1c38, 0x2));
            // Eight bytes, 0x1c3a to 0x1c41, made of four 2-byte timers.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFSynchronousTimer", 0x1c3a, 0x8));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFSynchronousTimer", 0x1c3a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFSynchronousTimer0", 0x1c3a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFSynchronousTimer1", 0x1c3c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFSynchronousTimer2", 0x1c3e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFSynchronousTimer3", 0x1c40, 0x2));
            // Here the unnumbered name spans all 8 bytes, the same range as R_xRFWalkbyTimer,
            // rather than only the first 2-byte timer as in the other three groups.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFWalkbyTimer", 0x1c42, 0x8));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFWalkbyTimer", 0x1c42, 0x8));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFWalkbyTimer0", 0x1c42, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFWalkbyTimer1", 0x1c44, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFWalkbyTimer2", 0x1c46, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFWalkbyTimer3", 0x1c48, 0x2));
            // Eight bytes, 0x1c4a to 0x1c51. They end where R_ui16RFCRC0 starts at 0x1c52.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFTimer", 0x1c4a, 0x8));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFTimer", 0x1c4a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFTimer0", 0x1c4a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFTimer1", 0x1c4c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFTimer2", 0x1c4e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFTimer3", 0x1c50, 0x2));
            // Eight 2-byte CRC fields (0 to 7) plus one more (X), running from 0x1c52 to 0x1c63.
            // The RF buffer starts right after them.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC0", 0x1c52, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC1", 0x1c54, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC2", 0x1c56, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC3", 0x1c58, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC4", 0x1c5a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC5", 0x1c5c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC6", 0x1c5e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRC7", 0x1c60, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFCRCX", 0x1c62, 0x2));
            // A 0x80 = 128-byte buffer from 0x1c64 to 0x1ce3.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDataBuffer4RF", 0x1c64, 0x80));
            // Starts at 0x1c64 + 0x80 = 0x1ce4, directly after the RF buffer. It is followed by
            // another 2-byte pointer at 0x1ce6.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RfTabPointerS1Service", 0x1ce4, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RfPointer2TLG", 0x1ce6, 0x2));
            // Four single bytes, 0x1ce8 to 0x1ceb. They end where the 4-byte access-number group
            // starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFRestLength", 0x1ce8, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFDataRestLength", 0x1ce9, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SavedProfilNr", 0x1cea, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SavedProfilNr2nd", 0x1ceb, 0x1));
            // A 4-byte group split into four single bytes numbered 0 to 3. The fields at 0x1cf1,
            // 0x1cf8, 0x1cfc and 0x1d00 use the same pattern.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFAccessNumber", 0x1cec, 0x4));
            // Despite its ui16 prefix, this name maps one byte: the same single byte as
            // R_ui8RFAccessNumber0.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFAccessNumber", 0x1cec, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFAccessNumber0", 0x1cec, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFAccessNumber1", 0x1ced, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFAccessNumber2", 0x1cee, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFAccessNumber3", 0x1cef, 0x1));
            // A single status byte between the access-number group, which ends at 0x1cf0, and the
            // telegram-count group at 0x1cf1.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFStatusByte", 0x1cf0, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xTelegramCount", 0x1cf1, 0x4));
            // The unnumbered name and the 0 name are aliases of byte 0x1cf1. The group starts on
            // an odd address, so its four bytes run to 0x1cf4.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TelegramCount", 0x1cf1, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TelegramCount0", 0x1cf1, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TelegramCount1", 0x1cf2, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TelegramCount2", 0x1cf3, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TelegramCount3", 0x1cf4, 0x1));
            // Three single bytes, 0x1cf5 to 0x1cf7. The fine-timing group starts right after them
            // at 0x1cf8.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFLengthByte", 0x1cf5, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFCField", 0x1cf6, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFCompleteLength", 0x1cf7, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFFineTimingSubSecound", 0x1cf8, 0x4));
            // The unnumbered name and the 0 name both map byte 0x1cf8, the first byte of the
            // 4-byte group.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound", 0x1cf8, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound0", 0x1cf8, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound1", 0x1cf9, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound2", 0x1cfa, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RRFFineTimingSubSecound3", 0x1cfb, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFFineTimingAccASYN", 0x1cfc, 0x4));
            // Same pattern again: the unnumbered name and the 0 name map 0x1cfc, and the group
            // ends at 0x1d00.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN", 0x1cfc, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN0", 0x1cfc, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN1", 0x1cfd, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN2", 0x1cfe, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFFineTimingAccASYN3", 0x1cff, 0x1));
            // Unlike the 1-byte unnumbered names of the groups above, this name spans all 4 bytes,
            // the same as R_xRFStateHandle.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFStateHandle", 0x1d00, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFStateHandle", 0x1d00, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFStateHandle0", 0x1d00, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFStateHandle1", 0x1d01, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFStateHandle2", 0x1d02, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RFStateHandle3", 0x1d03, 0x1));
            // Two single bytes at 0x1d04 and 0x1d05, right after the state-handle group ends.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SpiritPartNum", 0x1d04, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8SpiritVersNum", 0x1d05, 0x1));
            // One byte at 0x1d06. Byte 0x1d07 has no name, so the signed 2-byte chip temperature
            // starts on 0x1d08.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8RfLengthOfAllData", 0x1d06, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16ChipTemperature", 0x1d08, 0x2));
            // Three 2-byte fields, 0x1d0a to 0x1d0f. They end where R_s_instEsiCtrl starts at
            // 0x1d10.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16ChecksCurrentValueWater", 0x1d0a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DynamicCrystalCorrectionCount", 0x1d0c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DynamicCrystalCorrectionLastIncrement", 0x1d0e, 0x2));
            // A 0x20 = 32-byte structure from 0x1d10 to 0x1d2f. The named fields inside it cover
            // only parts of that range.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_s_instEsiCtrl", 0x1d10, 0x20));
            // Four 2-byte counters, 0x1d10 to 0x1d17, start the structure.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiPulsesCurrent", 0x1d10, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16EsiPulsCount", 0x1d12, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16EsiPulsCountMeasCycle", 0x1d14, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiPulsCountActivity", 0x1d16, 0x2));
            // Two single bytes at 0x1d18 and 0x1d19, then a 2-byte flag word at 0x1d1a.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EsiActivityState", 0x1d18, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EsiActivityTimer", 0x1d19, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiFlags", 0x1d1a, 0x2));
            // One byte at 0x1d1c. Byte 0x1d1d is the only byte inside the 32-byte structure that
            // has no name here.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8EsiStaticCalibState", 0x1d1c, 0x1));
            // Channel 0 uses four 2-byte values, 0x1d1e to 0x1d25: minimum variation, maximum
            // variation, mean and start.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMinVarCh0", 0x1d1e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMaxVarCh0", 0x1d20, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMeanValueCh0", 0x1d22, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacStartValueCh0", 0x1d24, 0x2));
            // Channel 1 repeats the channel 0 layout 8 bytes higher. For example, 0x1d1e + 8 =
            // 0x1d26.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMinVarCh1", 0x1d26, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMaxVarCh1", 0x1d28, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMeanValueCh1", 0x1d2a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacStartValueCh1", 0x1d2c, 0x2));
            // The last two bytes of the structure, because 0x1d10 + 0x20 = 0x1d30. Bytes 0x1d30
            // and 0x1d31 have no name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MinMaxCheck", 0x1d2e, 0x2));
            // Two names for the same 4-byte credit field.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32IrDA_Kredit", 0x1d32, 0x4));
            // An alias of R_ui32IrDA_Kredit, 0x1d32 to 0x1d35. A write through either name changes
            // both.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32IrdaCommunicationCredit", 0x1d32, 0x4));
            // Three 2-byte fields, 0x1d36 to 0x1d3b. They end where R_xStructIrDA starts.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16InLineTestState", 0x1d36, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16LeakageHorCounter", 0x1d38, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16FlowSensorTempNOWA", 0x1d3a, 0x2));
            // Two 0x40 = 64-byte structures placed back to back: 0x1d3c to 0x1d7b, and 0x1d7c to
            // 0x1dbb.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xStructIrDA", 0x1d3c, 0x40));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xStructFunk", 0x1d7c, 0x40));
            // Starts at 0x1d7c + 0x40 = 0x1dbc, directly after R_xStructFunk.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TemporaryPassword", 0x1dbc, 0x2));
            // A 6-byte block: a 2-byte rest at 0x1dbe plus a 4-byte volume at 0x1dc0.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xStructTestVolume", 0x1dbe, 0x6));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TestVolumeRest", 0x1dbe, 0x2));
            // This 4-byte volume lies inside R_xStructTestVolume. R_ui32TestVolume at 0x1de4 is a
            // different address.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32TestVolume", 0x1dc0, 0x4));
            // 8-byte volume registers. For each of them the 4-byte current value is mapped at
            // offset 4. For example, 0x1dcc + 4 = 0x1dd0.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xFlowValue", 0x1dc4, 0x8));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCurVolume", 0x1dcc, 0x8));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CurrentVolume", 0x1dd0, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCurVolumeRev", 0x1dd4, 0x8));
            // 0x1dd4 + 4 = 0x1dd8, the upper half of the reverse volume register.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CurrentVolumeRev", 0x1dd8, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xCurVolRollReg", 0x1ddc, 0x8));
            // 0x1ddc + 4 = 0x1de0, the upper half of the roll register. That register ends at
            // 0x1de4.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32CurrentVolumeRoll", 0x1de0, 0x4));
            // A separate 4-byte field at 0x1de4. Writing it leaves R_ud32TestVolume at 0x1dc0
            // unchanged.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui32TestVolume", 0x1de4, 0x4));
            // Five 2-byte fields packed from 0x1de8 to 0x1df1.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpOfLastCycle", 0x1de8, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrRestImp", 0x1dea, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrRestImpCycle", 0x1dec, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrPulsPeriode", 0x1dee, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16PrImpAufl", 0x1df0, 0x2));
            // Three 2-byte time stamps, 0x1df2 to 0x1df7.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16TimeStampHCnt", 0x1df2, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16LastVolMeasureTimeStamp", 0x1df4, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16BvLastVolMeasTimeStamp", 0x1df6, 0x2));
            // Six single bytes, 0x1df8 to 0x1dfd, followed by the 2-byte LCD substate.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ParaShifter", 0x1df8, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Timer4SetDeviceSeal", 0x1df9, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ActivityFlags", 0x1dfa, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StaticCrystalCorrectionCount", 0x1dfb, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8LeakageHorDiv100Counter", 0x1dfc, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MaxFlowShift", 0x1dfd, 0x1));
            // Two bytes, 0x1dfe to 0x1dff. They end where the display buffer starts at 0x1e00.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_u_LCD_fsm_substate", 0x1dfe, 0x2));
            // An 11-byte display buffer from 0x1e00 to 0x1e0a. The LCD state byte follows it at
            // 0x1e0b.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_s_LCD_display_buffer", 0x1e00, 0xb));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_e_LCD_fsm_state", 0x1e0b, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_u8_LCD_fsm_substate_timeout", 0x1e0c, 0x1));
            // Three bytes, 0x1e0d to 0x1e0f, despite the u8 prefix. The next entry starts at
            // 0x1e10.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_u8_LCD_fsm_substate_flags", 0x1e0d, 0x3));
            // One byte at 0x1e10. Bytes 0x1e11 to 0x1e17 have no name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_u8_extended_subtask_param", 0x1e10, 0x1));
            // One byte at 0x1e18. Byte 0x1e19 has no name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_u8_Checksum_taskflags", 0x1e18, 0x1));
            // Three bytes, 0x1e1a to 0x1e1c. This is the last entry before the 0x4400 band.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_s_SYSEVENT_StatusStorage", 0x1e1a, 0x3));
            // Start of the block at 0x4400, which holds network and radio configuration.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16NetworkAddress", 0x4400, 0x2));
            // A 4-byte installation stamp split into a 2-byte time followed by a 2-byte date.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFInstallationDateTime", 0x4402, 0x4));
            // The time is the lower half of the stamp. The date half follows at 0x4404, and the
            // stamp ends at 0x4406.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFInstallationTime", 0x4402, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFInstallationDate", 0x4404, 0x2));
            // This 0x19 = 25-byte range covers 0x4406 to 0x441e. That includes both walk-by
            // parameter sets and the seasons-left bytes, and it ends at the status-mask byte at
            // 0x441f.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xRFConfiguration", 0x4406, 0x19));
            // This 2-byte value covers 0x4406 and 0x4407, so its second byte is the same byte as
            // R_ui8DOWWOWB. Writing it also changes the first walk-by parameter.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RFConfiguration", 0x4406, 0x2));
            // A single-byte alias for the first byte of R_ui16RFConfiguration at 0x4406.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8FUNKPARA", 0x4406, 0x1));
            // 6 bytes, 0x4407 to 0x440c. The day counters at 0x440d lie outside this range.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xWBParameter", 0x4407, 0x6));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DOWWOWB", 0x4407, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyDaysPerSaison", 0x4408, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyDelayDays", 0x4409, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyStartHour", 0x440a, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyStopHour", 0x440b, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyAverageTransmitPeriode", 0x440c, 0x1));
            // The unnumbered and 0 names both map 0x440d. The four day counters run from 0x440d to
            // 0x4410.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyDayCount", 0x440d, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyDayCount0", 0x440d, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyDayCount1", 0x440e, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyDayCount2", 0x440f, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbyDayCount3", 0x4410, 0x1));
            // The OMS walk-by set uses the same layout as the first walk-by set, shifted by 0x4411
            // - 0x4407 = 10 bytes.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xOMSWBParameter", 0x4411, 0x6));
            // 0x4407 + 10 = 0x4411. Each OMS field sits 10 bytes above its counterpart in the
            // first set.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSDOWWOWB", 0x4411, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyDaysPerSaison", 0x4412, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyDelayDays", 0x4413, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyStartHour", 0x4414, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyStopHour", 0x4415, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyAverageTransmitPeriode", 0x4416, 0x1));
            // 0x440d + 10 = 0x4417, so the OMS day counters occupy 0x4417 to 0x441a.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount", 0x4417, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount0", 0x4417, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount1", 0x4418, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount2", 0x4419, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSWalkbyDayCount3", 0x441a, 0x1));
            // Four bytes, 0x441b to 0x441e. They are the last bytes inside R_xRFConfiguration,
            // because 0x4406 + 0x19 = 0x441f.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft", 0x441b, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft0", 0x441b, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft1", 0x441c, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft2", 0x441d, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WalkbySaisonsLeft3", 0x441e, 0x1));
            // The only byte here that lies outside the 25-byte configuration range.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OMSMask4StatusTelegram", 0x441f, 0x1));
            // Eleven bytes, 0x4420 to 0x442a. This table is separate from the 4-byte
            // R_au8_LCD_fsm_ManualDisplayTest_timeouts at 0x19d1.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_au8_LCD_fsm_displayloop_timeouts", 0x4420, 0xb));
            // A single byte placed just before the statistic data. The statistic checksum is
            // stored further on, at 0x44aa.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_u8_STATISTIC_CRC_data_start", 0x442b, 0x1));
            // Four bytes, 0x442c to 0x442f. The month value block starts right after it.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastCutOffValueVolume", 0x442c, 0x4));
            // A 0x3c = 60-byte block of fifteen 4-byte values. Index 15 is at the lowest address
            // and 01 at the highest: 0x4430 + 14 * 4 = 0x4468.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastMonthValuesWater", 0x4430, 0x3c));
            // Index 15 sits at the lowest address. Each later index moves 4 bytes up.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater15", 0x4430, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater14", 0x4434, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater13", 0x4438, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater12", 0x443c, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater11", 0x4440, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater10", 0x4444, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater09", 0x4448, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater08", 0x444c, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater07", 0x4450, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater06", 0x4454, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater05", 0x4458, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater04", 0x445c, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater03", 0x4460, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater02", 0x4464, 0x4));
            // Ends at 0x4468 + 4 = 0x446c, where the month differences start.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastMonthValueWater01", 0x4468, 0x4));
            // A 0x18 = 24-byte block of twelve signed 2-byte differences. They run from 13to12 at
            // 0x446c down to 2to1 at 0x4482.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xMonthValueDifferencesWater", 0x446c, 0x18));
            // These differences are signed 2-byte values. Each sits at 0x446c plus 2 times its
            // position.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater13to12", 0x446c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater12to11", 0x446e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater11to10", 0x4470, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater10to9", 0x4472, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater9to8", 0x4474, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater8to7", 0x4476, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater7to6", 0x4478, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater6to5", 0x447a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater5to4", 0x447c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater4to3", 0x447e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater3to2", 0x4480, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16MonthValueDifferenceWater2to1", 0x4482, 0x2));
            // A 0x1c = 28-byte block of seven 4-byte day values, ordered 07 to 01 by rising
            // address.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xLastDayValuesWater", 0x4484, 0x1c));
            // Day n sits at 0x4484 + (7 - n) * 4. For example, day 01 is at 0x4484 + 24 = 0x449c,
            // and the block ends at 0x44a0.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastDayValueWater07", 0x4484, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastDayValueWater06", 0x4488, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastDayValueWater05", 0x448c, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastDayValueWater04", 0x4490, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastDayValueWater03", 0x4494, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastDayValueWater02", 0x4498, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32LastDayValueWater01", 0x449c, 0x4));
            // One byte at 0x44a0. Byte 0x44a1 has no name, so the checksum fields start on 0x44a2.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8DRBusedVolume", 0x44a0, 0x1));
            // These checksum entries sit after the values they are named for.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16ChecksLastCutOffValueVolume", 0x44a2, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud16ChecksLastMonthValueWater", 0x44a4, 0x2));
            // Two 2-byte dates at 0x44a6 and 0x44a8, just before the statistic checksum.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DateLastCutOff", 0x44a6, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16DateLastMonthend", 0x44a8, 0x2));
            // Two bytes, 0x44aa to 0x44ab. From the marker at 0x442b to this field is 0x44aa -
            // 0x442b = 0x7f = 127 bytes.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_u16_checksum_statistic", 0x44aa, 0x2));
            // Two 4-byte values, 0x44ac to 0x44b3.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32OperatingHourCounter", 0x44ac, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxOperatingHour", 0x44b0, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RemainTime4TestMode", 0x44b4, 0x2));
            // Four bytes, 0x44b6 to 0x44b9. It follows the 2-byte test-mode time at 0x44b4.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxOperatingHourReloadVal", 0x44b6, 0x4));
            // One byte at 0x44ba. The five bytes 0x44bb to 0x44bf have no name before
            // R_ud32MaxFlow.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8BatChangeCounter", 0x44ba, 0x1));
            // The max-flow group runs from 0x44c0 to 0x44c9: a 4-byte value, a 2-byte date and a
            // 4-byte duration.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxFlow", 0x44c0, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MaxFlowDate", 0x44c4, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ud32MaxFlowDuration", 0x44c6, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ErrorDate", 0x44ca, 0x2));
            // Two separate 4-byte fields at 0x44cc and 0x44d0. Neither is an alias of the other.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xErrorCode", 0x44cc, 0x4));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xActErrorCode", 0x44d0, 0x4));
            // One byte at 0x44d4. It makes the 32-byte error-count table start on the odd address
            // 0x44d5.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8TS", 0x44d4, 0x1));
            // A 0x20 = 32-byte error-count table from 0x44d5 up to 0x44f5, where the status byte
            // starts. Its entries follow the order of the error-limit table.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xErrorCount", 0x44d5, 0x20));
            // Each count sits 0x44d5 - 0x186c = 0x2c69 above its matching limit. For example,
            // 0x1882 + 0x2c69 = 0x44eb for SCANIF.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_NEGATIV_FLOW", 0x44d5, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_TEMP_OUTOF_RANGE", 0x44d6, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_LOWPOWER", 0x44d7, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_IN_HARDWARE", 0x44d8, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_STORED_ERROR", 0x44d9, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_AIR_IN_FLOWSENSOR", 0x44da, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_FSENSOR_BROKEN", 0x44db, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_FSENSOR_SHORTED", 0x44dc, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_RSENSOR_BROKEN", 0x44dd, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_RSENSOR_SHORTED", 0x44de, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_4WIRE_WRONG_CONNECT", 0x44df, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_OPTO_CREDITS_EMPTY", 0x44e0, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_MBUS_CREDITS_EMPTY", 0x44e1, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_FLOW_OUTOF_RANGE", 0x44e2, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_CURRENT_SERV_UNCERTAIN", 0x44e3, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_INIT", 0x44e4, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_RAM", 0x44e5, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_ROM", 0x44e6, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_NOT_INITIALIZED", 0x44e7, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_VSENSOR", 0x44e8, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_TMEASURE", 0x44e9, 0x1));
            // As in the limit table, one byte is skipped here: 0x44ea has no name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_SCANIF", 0x44eb, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_MODUL", 0x44ec, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_ARITHMETIC", 0x44ed, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC1", 0x44ee, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC2", 0x44ef, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_LC3", 0x44f0, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_SCANIF_RANGE", 0x44f1, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_SABOTAGECONTACT", 0x44f2, 0x1));
            // 0x188a + 0x2c69 = 0x44f3. Byte 0x44f4, the last in the table, has no name, just as
            // 0x188b has none in the limit table.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ERRORCOUNT_MAGNETIC_MANIPULATION", 0x44f3, 0x1));
            // One byte at 0x44f5, right after 0x44d5 + 0x20.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8StatusField", 0x44f5, 0x1));
            // Single-byte reset and fault counters, placed consecutively from 0x44f6 to 0x4501.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8BOR_COUNTER", 0x44f6, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8POR_COUNTER", 0x44f7, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8NMI_COUNTER", 0x44f8, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WATCHDOG_COUNTER", 0x44f9, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VACANT_MEM_ACC_COUNTER", 0x44fa, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8FETCH_IN_IO_COUNTER", 0x44fb, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8WRONG_PSW_COUNTER", 0x44fc, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8NIP_COUNTER", 0x44fd, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8AOR_COUNTER", 0x44fe, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8FRAM_ERROR_COUNTER", 0x44ff, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8OSC_FAULT_COUNTER", 0x4500, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8ACCESS_VIOLATION_COUNTER", 0x4501, 0x1));
            // Three lock and unlock pairs, one byte each, run from 0x4502 to 0x4507.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group01ErrLockCount", 0x4502, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group01ErrUnLockCount", 0x4503, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group02ErrLockCount", 0x4504, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group02ErrUnLockCount", 0x4505, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group03ErrLockCount", 0x4506, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8Group03ErrUnLockCount", 0x4507, 0x1));
            // Two 2-byte calibration values at 0x4508 and 0x450a.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ADC12Calibration_p", 0x4508, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16CAL_ADC_T_GAIN", 0x450a, 0x2));
            // Four 2-byte fields, 0x450c to 0x4513.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RfConformManufacturerCode", 0x450c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RfConformDV2MonthNewest", 0x450e, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RfConformDV1MonthOldest", 0x4510, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RfConformDV4MonthNewest", 0x4512, 0x2));
            // Two bytes, 0x4514 to 0x4515. The next entry is at 0x4570, so 0x4570 - 0x4516 = 0x5a
            // = 90 bytes in between have no name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16DCOdeviation", 0x4514, 0x2));
            // A 0x20 = 32-byte parameter structure from 0x4570 up to 0x4590. It contains a
            // 0xe-byte block of seven 2-byte values, followed by a 0x12-byte block at 0x457e. That
            // block is 0xc bytes of divider values plus 6 bytes of impulse limits at 0x458a.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_s_EsiCtrlParams", 0x4570, 0x20));
            // Seven 2-byte values, 7 * 2 = 14 = 0xe bytes, from 0x4570 to 0x457d.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xEsiRegulationValues", 0x4570, 0xe));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16HystP", 0x4570, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16HystN", 0x4572, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16Watch", 0x4574, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16ShiftUp", 0x4576, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_si16ShiftDown", 0x4578, 0x2));
            // The last two of the seven regulation values, at 0x457a and 0x457c.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMittelwertMax", 0x457a, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16EsiDacMittelwertMin", 0x457c, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xActivityControlValues", 0x457e, 0x12));
            // Twelve bytes, 0x457e to 0x4589, with no named sub-fields.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_aTsmClkDividerValues", 0x457e, 0xc));
            // Six bytes, 0x458a to 0x458f, ending at 0x4570 + 0x20 = 0x4590. This range is
            // separate from R_ui16PrImpLimitEn and R_ui16PrImpLimitVol at 0x188c.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_sImpulseLimits", 0x458a, 0x6));
            // Starts at 0x4590, directly after the 32-byte parameter structure.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16SignatureProducerKey", 0x4590, 0x2));
            // Two bytes, 0x4592 to 0x4593. This is the last entry before the 0x4800 band.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16RefACalibration_p", 0x4592, 0x2));
            // Start of the block at 0x4800. It begins with its checksum, like the 0x1800 block.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16ChecksumDeviceFlash", 0x4800, 0x2));
            // A version block with build (2 bytes), patch, minor and major, in rising address
            // order.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xDeviceVersionData", 0x4802, 0x6));
            // The block spans 0x4802 + 6 = 0x4808. Major ends at 0x4806, so byte 0x4807 inside the
            // block has no name.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16VersionBuild", 0x4802, 0x2));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VersionPatch", 0x4804, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VersionMinor", 0x4805, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8VersionMajor", 0x4806, 0x1));
            // Starts at 0x4808, directly after the version block.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui16MetroRevision", 0x4808, 0x2));
            // Two single bytes at 0x480a and 0x480b. The build date follows them at 0x480c.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8NowaToolversion", 0x480a, 0x1));
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_ui8MBusSoftwareVersion", 0x480b, 0x1));
            // An 11-byte build date. It is the last entry in the map.
            Add(new global::Taldetec.Plugins.Device.Memory.MemoryAllocatorDescription("R_xBuildDate", 0x480c, 0xb));
        }

        #endregion

        /// <summary>
        /// Returns the water-specific read description that this map uses.
        /// </summary>
        public override global::Taldetec.Plugins.Device.ReadDescriptionCollection ReadDescription
        {
            // A getter only. The value comes from the field initializer and cannot be replaced
            // through this property.
            get
            {
                // The same object is returned on every call, so all callers of one map instance
                // share it.
                return _readDescription;
            }
        }

        /// <summary>
        /// Created once for each instance and returned unchanged by every call to ReadDescription.
        /// </summary>
        private global::Taldetec.Plugins.Device.ReadDescriptionCollection _readDescription = new WaterReadDescription();
    }
}
