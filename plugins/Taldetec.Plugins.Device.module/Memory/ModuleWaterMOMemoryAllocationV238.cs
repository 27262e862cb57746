/*
 * Builds a named map of one device's memory for the plugin framework and pairs it with a fixed
 * read description. A single override registers entries, each a name, a start address and a size,
 * by calling the inherited Add in non-decreasing address order. Many names share an address, and
 * wider block entries enclose runs of smaller ones, so one region can be reached under several
 * names. The read-description property hands back one collection object created with the instance,
 * the same one on every call.
 */
using System;
using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{
    /// <summary>
    /// Declares only the entry table and the read-description property; every other member comes
    /// from ModuleWaterMOMemoryAllocationFix.
    /// </summary>
    public class ModuleWaterMOMemoryAllocationV238 : ModuleWaterMOMemoryAllocationFix
    {



        /// <summary>
        /// Builds the table purely through Add calls; nothing is returned or computed. The third
        /// argument matches the spacing between neighbours, e.g. 0x01c0 with size 2 is followed
        /// directly by 0x01c2, so it counts the addresses each entry covers. Names differ while
        /// addresses repeat, so when moving or resizing an entry, check every other entry at or
        /// inside the same range.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // A lone byte far below the rest; the next entry starts at 0x01c0.
            Add(new MemoryAllocatorDescription("R_bSCFI1", 0x0051, 1));
            // Eight 2-byte entries numbered 0 to 7 at a step of 2, 8 × 2 = 16 addresses from
            // 0x01c0 to 0x01cf; a ninth would start at 0x01d0.
            Add(new MemoryAllocatorDescription("R_SIFDACR0", 0x01c0, 2));
            Add(new MemoryAllocatorDescription("R_SIFDACR1", 0x01c2, 2));
            Add(new MemoryAllocatorDescription("R_SIFDACR2", 0x01c4, 2));
            Add(new MemoryAllocatorDescription("R_SIFDACR3", 0x01c6, 2));
            Add(new MemoryAllocatorDescription("R_SIFDACR4", 0x01c8, 2));
            Add(new MemoryAllocatorDescription("R_SIFDACR5", 0x01ca, 2));
            Add(new MemoryAllocatorDescription("R_SIFDACR6", 0x01cc, 2));
            Add(new MemoryAllocatorDescription("R_SIFDACR7", 0x01ce, 2));

            // Spans 0x0200 to 0x0207 and encloses the two 4-byte pairs below; its end 0x0200 + 8 =
            // 0x0208 is exactly where R_ANFZU3R starts. The ANFZU blocks from here to R_ANFZU16R
            // tile 0x0200 to 0x02c5 with no gap, so resizing one block shifts the border with its
            // neighbour.
            Add(new MemoryAllocatorDescription("R_ANFZU1R", 0x0200, 8));
            // Same address and size as the next line, so both names resolve to the same four
            // bytes.
            Add(new MemoryAllocatorDescription("R_IDNR", 0x0200, 4));
            Add(new MemoryAllocatorDescription("R_xSerialnumber", 0x0200, 4));
            Add(new MemoryAllocatorDescription("R_CUSTOMER_LOCATION", 0x0204, 4));
            Add(new MemoryAllocatorDescription("R_xCustomerLocation", 0x0204, 4));

            // 6 bytes split as R_MEDIUM (1) plus R_GER_ASN (5): 0x0208 + 1 = 0x0209 and 0x0209 + 5
            // = 0x020e, the start of R_ANFZU9R.
            Add(new MemoryAllocatorDescription("R_ANFZU3R", 0x0208, 6));
            Add(new MemoryAllocatorDescription("R_MEDIUM", 0x0208, 1));
            Add(new MemoryAllocatorDescription("R_GER_ASN", 0x0209, 5));

            // 46 = 0x2e bytes, 0x020e + 0x2e = 0x023c, the start of R_ANFZU11R. The block holds
            // four 2-byte pairs, a 2-byte entry, a 16-byte entry and the byte-wide settings below,
            // with 0x0237 and 0x0239 left unnamed.
            Add(new MemoryAllocatorDescription("R_ANFZU9R", 0x020e, 46));
            Add(new MemoryAllocatorDescription("R_USER_ID1", 0x020e, 2));
            Add(new MemoryAllocatorDescription("R_USER_PASWORD1", 0x0210, 2));
            Add(new MemoryAllocatorDescription("R_USER_ID2", 0x0212, 2));
            Add(new MemoryAllocatorDescription("R_USER_PASWORD2", 0x0214, 2));
            Add(new MemoryAllocatorDescription("R_wOMSTransmitPeriode", 0x0216, 2));
            // 16 bytes from 0x0218 end at 0x0227, so R_wRFConfiguration at 0x0228 follows
            // directly.
            Add(new MemoryAllocatorDescription("R_AES_KEY", 0x0218, 16));
            // This 2-byte entry covers 0x0228 and 0x0229, so it overlaps R_FUNKPARA and also the
            // first byte of R_wb_parameter; changing its size alters that overlap.
            Add(new MemoryAllocatorDescription("R_wRFConfiguration", 0x0228, 2));
            Add(new MemoryAllocatorDescription("R_FUNKPARA", 0x0228, 1));
            // Six bytes 0x0229 to 0x022e, each also registered on its own; the start and stop hour
            // bytes list their two names in the reverse order of the other pairs, which changes
            // nothing since the addresses match. It ends where R_oms_wb_parameter begins.
            Add(new MemoryAllocatorDescription("R_wb_parameter", 0x0229, 6));
            Add(new MemoryAllocatorDescription("R_DOW_WO_WB", 0x0229, 1));
            Add(new MemoryAllocatorDescription("R_bDOWWOWB", 0x0229, 1));
            Add(new MemoryAllocatorDescription("R_DAYS_PER_SAISON", 0x022a, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDaysPerSaison", 0x022a, 1));
            Add(new MemoryAllocatorDescription("R_DAYS_4_DELAY_WB_START", 0x022b, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDelayDays", 0x022b, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyStartHour", 0x022c, 1));
            Add(new MemoryAllocatorDescription("R_WB_START_HOR", 0x022c, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyStopHour", 0x022d, 1));
            Add(new MemoryAllocatorDescription("R_WB_STOP_HOR", 0x022d, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyAverageTransmitPeriode", 0x022e, 1));
            Add(new MemoryAllocatorDescription("R_WB_TRANSMIT_PERIODE", 0x022e, 1));
            // Same six-byte shape at 0x022f to 0x0234; 0x022f carries three names, while 0x0231
            // carries only one.
            Add(new MemoryAllocatorDescription("R_oms_wb_parameter", 0x022f, 6));
            Add(new MemoryAllocatorDescription("R_OMS_DOW_WO_WB", 0x022f, 1));
            Add(new MemoryAllocatorDescription("R_OMS_DOWWOWB", 0x022f, 1));
            Add(new MemoryAllocatorDescription("R_bOMSDOWWOWB", 0x022f, 1));
            Add(new MemoryAllocatorDescription("R_OMS_DAYS_PER_SAISON", 0x0230, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyDaysPerSaison", 0x0230, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyDelayDays", 0x0231, 1));
            Add(new MemoryAllocatorDescription("R_OMS_WB_START_HOR", 0x0232, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyStartHour", 0x0232, 1));
            Add(new MemoryAllocatorDescription("R_OMS_WB_STOP_HOR", 0x0233, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyStopHour", 0x0233, 1));
            Add(new MemoryAllocatorDescription("R_OMS_WB_TRANSMIT_PERIODE", 0x0234, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbyAverageTransmitPeriode", 0x0234, 1));
            // Byte 0x0235 sits just past the two six-byte groups: 0x022f + 6 = 0x0235.
            Add(new MemoryAllocatorDescription("R_DRB", 0x0235, 1));
            // Byte 0x0237 has no entry, so the next name starts at 0x0238.
            Add(new MemoryAllocatorDescription("R_bOMSMask4StatusTelegram", 0x0236, 1));
                        
            // 0x0238 has two names, 0x0239 none; 0x023a and 0x023b are the last two bytes inside
            // R_ANFZU9R, since 0x023c − 1 = 0x023b.
            Add(new MemoryAllocatorDescription("R_REST_DAYS_OF_SAISON", 0x0238, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDayCount", 0x0238, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbySaisonsLeft", 0x023a, 1));
            Add(new MemoryAllocatorDescription("R_bOMSWalkbySaisonsLeft", 0x023b, 1));


            // 74 = 0x4a bytes, 0x023c + 0x4a = 0x0286, the start of R_ANFZU13R. Its content adds
            // up as 4 + 7×4 + 14×2 + 4 + 2 unnamed + 2 + 4 + 2 = 74.
            Add(new MemoryAllocatorDescription("R_ANFZU11R", 0x023c, 74));
            Add(new MemoryAllocatorDescription("R_GWERT1", 0x023c, 4));
            // Seven 4-byte entries numbered downwards: 07 at the lowest address 0x0240 and 01 at
            // 0x0258, 28 bytes ending at 0x025b.
            Add(new MemoryAllocatorDescription("R_xDayValue07", 0x0240, 4));
            Add(new MemoryAllocatorDescription("R_xDayValue06", 0x0244, 4));
            Add(new MemoryAllocatorDescription("R_xDayValue05", 0x0248, 4));
            Add(new MemoryAllocatorDescription("R_xDayValue04", 0x024c, 4));
            Add(new MemoryAllocatorDescription("R_xDayValue03", 0x0250, 4));
            Add(new MemoryAllocatorDescription("R_xDayValue02", 0x0254, 4));
            Add(new MemoryAllocatorDescription("R_xDayValue01", 0x0258, 4));
            
            // Fourteen 2-byte entries, also numbered downwards: index n sits at 0x0276 − 2×(n −
            // 1), e.g. n = 5 gives 0x0276 − 8 = 0x026e. Together they fill 0x025c to 0x0277.
            Add(new MemoryAllocatorDescription("R_MWERT1_14", 0x025c, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_13", 0x025e, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_12", 0x0260, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_11", 0x0262, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_10", 0x0264, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_9", 0x0266, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_8", 0x0268, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_7", 0x026a, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_6", 0x026c, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_5", 0x026e, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_4", 0x0270, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_3", 0x0272, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_2", 0x0274, 2));
            Add(new MemoryAllocatorDescription("R_MWERT1_1", 0x0276, 2));
            
            // Two names over 0x0278 to 0x027b; 0x027c and 0x027d carry no entry before R_VSD.
            Add(new MemoryAllocatorDescription("R_xLastMonthConsumption", 0x0278, 4));
            Add(new MemoryAllocatorDescription("R_LASTMWERT1", 0x0278, 4));
            
            
            Add(new MemoryAllocatorDescription("R_VSD", 0x027e, 2));

             Add(new MemoryAllocatorDescription("R_VWERT1", 0x0280, 4));

             // Both names cover 0x0284 and 0x0285, the last two bytes of R_ANFZU11R.
             Add(new MemoryAllocatorDescription("R_DATEOFLASTMONTHEND", 0x0284, 2));
             Add(new MemoryAllocatorDescription("R_wDateOfLastMonthEnd", 0x0284, 2));

            // The 10-byte block 0x0286 to 0x028f nests three levels: R_time_date (6 bytes) holds
            // R_TIMEZONE and R_UHR_SEC (5 bytes), which holds the second byte and the 4-byte
            // R_xMBusClock/R_UHR, which holds four single bytes.
            Add(new MemoryAllocatorDescription("R_ANFZU13R", 0x0286, 10));
            Add(new MemoryAllocatorDescription("R_time_date", 0x0286, 6));
            Add(new MemoryAllocatorDescription("R_TIMEZONE", 0x0286, 1));
            Add(new MemoryAllocatorDescription("R_UHR_SEC", 0x0287, 5));
            Add(new MemoryAllocatorDescription("R_SEC", 0x0287, 1));
            Add(new MemoryAllocatorDescription("R_bSecond", 0x0287, 1));
            // The 4-byte views cover 0x0288 to 0x028b, the same bytes named singly below in
            // ascending order; if either side moves, the other must move with it.
            Add(new MemoryAllocatorDescription("R_xMBusClock", 0x0288, 4));
            Add(new MemoryAllocatorDescription("R_UHR", 0x0288, 4));


            Add(new MemoryAllocatorDescription("R_MIN", 0x0288, 1));
            Add(new MemoryAllocatorDescription("R_HOR", 0x0289, 1));
            Add(new MemoryAllocatorDescription("R_bHour", 0x0289, 1));
            Add(new MemoryAllocatorDescription("R_bDay", 0x028a, 1));
            Add(new MemoryAllocatorDescription("R_DAY", 0x028a, 1));
            Add(new MemoryAllocatorDescription("R_MON", 0x028b, 1));

            // 0x028c and 0x028e, 2 bytes each, finish the 10-byte block at 0x028f; the date has
            // two names.
            Add(new MemoryAllocatorDescription("R_wInstallationTime", 0x028c, 2));
            Add(new MemoryAllocatorDescription("R_wInstallationDate", 0x028e, 2));
            Add(new MemoryAllocatorDescription("R_STARTDATUM", 0x028e, 2));

            // 16 bytes as four 4-byte entries at 0x0290, 0x0294, 0x0298 and 0x029c, ending at
            // 0x029f.
            Add(new MemoryAllocatorDescription("R_ANFZU14R", 0x0290, 16));
            
            Add(new MemoryAllocatorDescription("R_MAXBETR_STD", 0x0290, 4));
            Add(new MemoryAllocatorDescription("R_BETR_STD", 0x0294, 4));
            Add(new MemoryAllocatorDescription("R_OPTO_KREDIT", 0x0298, 4));            
            Add(new MemoryAllocatorDescription("R_ENE_IR", 0x029c, 4));            
            // A 2-byte block with two more names on the same bytes, sitting alone between
            // R_ANFZU14R and R_ANFZU16R.
            Add(new MemoryAllocatorDescription("R_ANFZU15R", 0x02a0, 2));            
            Add(new MemoryAllocatorDescription("R_wCutoffDate", 0x02a0, 2));            
            Add(new MemoryAllocatorDescription("R_SOLLSTI1", 0x02a0, 2));
            
            // 36 = 0x24 bytes, 0x02a2 to 0x02c5. Two groups with the same shape, a 2-byte date, a
            // 4-byte value and a 3-byte time, start 10 bytes apart at 0x02a2 and 0x02ac; byte
            // 0x02ab between them is unnamed.
            Add(new MemoryAllocatorDescription("R_ANFZU16R", 0x02a2, 36));
            Add(new MemoryAllocatorDescription("R_MAGVERRDATE", 0x02a2, 2));
            Add(new MemoryAllocatorDescription("R_MAGV_GWERT1", 0x02a4, 4));
            Add(new MemoryAllocatorDescription("R_MAGV_TIME", 0x02a8, 3));
            Add(new MemoryAllocatorDescription("R_SABOERRDATE", 0x02ac, 2));
            Add(new MemoryAllocatorDescription("R_SABO_GWERT1", 0x02ae, 4));
            // R_SABO_TIME spans 0x02b2 to 0x02b4 and shares its first byte with the two 1-byte
            // names that follow; 0x02b5 is unnamed.
            Add(new MemoryAllocatorDescription("R_SABO_TIME", 0x02b2, 3));
            Add(new MemoryAllocatorDescription("R_RetryCnt", 0x02b2, 1));
            Add(new MemoryAllocatorDescription("R_SABO_RETRY_CNT", 0x02b2, 1));

            // 4 + 4 + 2 bytes fill 0x02b6 to 0x02bf, then five single bytes take 0x02c0 to 0x02c4;
            // 0x02c5, the last byte of R_ANFZU16R, has no name.
            Add(new MemoryAllocatorDescription("R_ERRCODE", 0x02b6, 4));
            Add(new MemoryAllocatorDescription("R_AKTERRCODE", 0x02ba, 4));
            Add(new MemoryAllocatorDescription("R_ERRDATE", 0x02be, 2));
            Add(new MemoryAllocatorDescription("R_MAGV_TO1", 0x02c0, 1));
            Add(new MemoryAllocatorDescription("R_MAGV_TIMER", 0x02c1, 1));
            Add(new MemoryAllocatorDescription("R_MAGV_STATE", 0x02c2, 1));
            Add(new MemoryAllocatorDescription("R_SABOTIMER", 0x02c3, 1));
            Add(new MemoryAllocatorDescription("R_SABOSTATE", 0x02c4, 1));


            // Ten 8-byte entries, R_DESVn at 0x02c6 + 8n, e.g. n = 9 gives 0x02c6 + 0x48 = 0x030e;
            // together 80 bytes ending at 0x0315.
            Add(new MemoryAllocatorDescription("R_DESV0", 0x02c6, 8));
            Add(new MemoryAllocatorDescription("R_DESV1", 0x02ce, 8));
            Add(new MemoryAllocatorDescription("R_DESV2", 0x02d6, 8));
            Add(new MemoryAllocatorDescription("R_DESV3", 0x02de, 8));
            Add(new MemoryAllocatorDescription("R_DESV4", 0x02e6, 8));
            Add(new MemoryAllocatorDescription("R_DESV5", 0x02ee, 8));
            Add(new MemoryAllocatorDescription("R_DESV6", 0x02f6, 8));
            Add(new MemoryAllocatorDescription("R_DESV7", 0x02fe, 8));
            Add(new MemoryAllocatorDescription("R_DESV8", 0x0306, 8));
            Add(new MemoryAllocatorDescription("R_DESV9", 0x030e, 8));


            // 16 + 12 bytes run on from 0x0316 to 0x0331, right before the next run at 0x0332.
            Add(new MemoryAllocatorDescription("R_AES_ROUND_KEY", 0x0316, 16));
            Add(new MemoryAllocatorDescription("R_AES_HELP_M", 0x0326, 12));

/*RAM AM BIT FELD*/

            Add(new MemoryAllocatorDescription("R_s_xSpiritVersion", 0x0332, 1));
            // From 0x0332 to 0x0345 the widths are mixed: two single bytes, five 2-byte entries on
            // even addresses, then 4-byte entries at 0x033e and 0x0342.
            Add(new MemoryAllocatorDescription("R_s_cCommunicationState", 0x0333, 1));
            Add(new MemoryAllocatorDescription("R_ui16InLineTestState", 0x0334, 2));
            Add(new MemoryAllocatorDescription("R_wArtificialXtalOffset", 0x0336, 2));
            Add(new MemoryAllocatorDescription("R_wDynamicCrystalCorrCount", 0x0338, 2));
            Add(new MemoryAllocatorDescription("R_wDynamicCrystalCorrectionLastIncrement", 0x033a, 2));
            Add(new MemoryAllocatorDescription("R_ui16SpriritHWState", 0x033c, 2));
            Add(new MemoryAllocatorDescription("R_s_nDesiredFrequency", 0x033e, 4));
            Add(new MemoryAllocatorDescription("R_s_lXtalFrequency", 0x0342, 4));
            // 128 = 0x80 bytes, 0x0346 + 0x80 = 0x03c6, where R_SABO_AUFSETZCOUNTER starts.
            Add(new MemoryAllocatorDescription("R_xInfoMirrorBuffer", 0x0346, 128));

            Add(new MemoryAllocatorDescription("R_SABO_AUFSETZCOUNTER", 0x03c6, 1));
            Add(new MemoryAllocatorDescription("R_bStaticCrystalCorrectionCount", 0x03c7, 1));
            // 0x03c8 to 0x03db (20 bytes) and 0x03de to 0x03df carry no entry.
            Add(new MemoryAllocatorDescription("R_g_xStatus", 0x03dc, 2));
            Add(new MemoryAllocatorDescription("R_wIrDAManufacturerCode", 0x03e0, 2));                        
            // 38 = 0x26 bytes, 0x03e2 + 0x26 = 0x0408, the next entry.
            Add(new MemoryAllocatorDescription("R_STRUCT_IRDA", 0x03e2, 38));

            Add(new MemoryAllocatorDescription("R_M_IR_OLD_CAPTURE", 0x0408, 2));
            Add(new MemoryAllocatorDescription("R_M_IR_TEMP_REGISTER", 0x040a, 2));
            Add(new MemoryAllocatorDescription("R_M_IR_STATE", 0x040c, 2));
            Add(new MemoryAllocatorDescription("R_IR_CALIB_TP", 0x040e, 2));
            // The five 2-byte entries end at 0x0411; 0x0412 to 0x041b are unnamed.
            Add(new MemoryAllocatorDescription("R_IR_IDLE1_COUNTER", 0x0410, 2));

            // 2-byte entries run without gaps to 0x0427; 0x0428 to 0x042b are unnamed before the
            // 4-byte entry at 0x042c.
            Add(new MemoryAllocatorDescription("R_CHKS1", 0x041c, 2));
            Add(new MemoryAllocatorDescription("R_CHKS2", 0x041e, 2));
            Add(new MemoryAllocatorDescription("R_SOFTWARE_INT_FLAGS", 0x0420, 2));
            Add(new MemoryAllocatorDescription("R_LUMI_BL_CNT", 0x0422, 2));
            Add(new MemoryAllocatorDescription("R_XSR_START_CNT", 0x0424, 2));
            Add(new MemoryAllocatorDescription("R_SIF_RANDOM_SHIFTER", 0x0426, 2));
            Add(new MemoryAllocatorDescription("R_SVS_TIMESTAMP", 0x042c, 4));
            // 2-byte entries follow one another from 0x0430 up to 0x044d.
            Add(new MemoryAllocatorDescription("R_wAMRManufCodeSoftAdr", 0x0430, 2));
            Add(new MemoryAllocatorDescription("R_wRfTabPointerS1Service", 0x0432, 2));
            Add(new MemoryAllocatorDescription("R_wSingleTestRfDuration", 0x0434, 2));
            Add(new MemoryAllocatorDescription("R_wTestRfRepeatCnt", 0x0436, 2));
            Add(new MemoryAllocatorDescription("R_wRFrechargeTimer", 0x0438, 2));
            Add(new MemoryAllocatorDescription("R_wRFTabPointer", 0x043a, 2));
            Add(new MemoryAllocatorDescription("R_wRFDataPointer", 0x043c, 2));
            Add(new MemoryAllocatorDescription("R_FUNKTIMERSYNC", 0x043e, 2));
            Add(new MemoryAllocatorDescription("R_FUNKTIMER", 0x0440, 2));
            Add(new MemoryAllocatorDescription("R_FUNKTIMER_WB", 0x0442, 2));
            Add(new MemoryAllocatorDescription("R_FUNKTIMER_NLV", 0x0444, 2));            
            Add(new MemoryAllocatorDescription("R_NETWADR", 0x0446, 2));
            Add(new MemoryAllocatorDescription("R_wRFOMSSubSecound", 0x0448, 2));
            Add(new MemoryAllocatorDescription("R_RFSIGNA", 0x044a, 2));
            Add(new MemoryAllocatorDescription("R_RFPRODU", 0x044c, 2));
            
            // Seven 2-byte slots from 0x044e to 0x045b, each under two names, one with and one
            // without the w prefix; the X pair comes last.
            Add(new MemoryAllocatorDescription("R_RFCRC0", 0x044e, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC0", 0x044e, 2));
            Add(new MemoryAllocatorDescription("R_RFCRC1", 0x0450, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC1", 0x0450, 2));
            Add(new MemoryAllocatorDescription("R_RFCRC2", 0x0452, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC2", 0x0452, 2));
            Add(new MemoryAllocatorDescription("R_RFCRC3", 0x0454, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC3", 0x0454, 2));
            Add(new MemoryAllocatorDescription("R_RFCRC4", 0x0456, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC4", 0x0456, 2));
            Add(new MemoryAllocatorDescription("R_RFCRC5", 0x0458, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC5", 0x0458, 2));
            Add(new MemoryAllocatorDescription("R_RFCRCX", 0x045a, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRCX", 0x045a, 2));

            Add(new MemoryAllocatorDescription("R_ROMTEST_ADR", 0x045c, 2));
            Add(new MemoryAllocatorDescription("R_ROMTEST_CHK", 0x045e, 2));

            // The 4-byte entry encloses the four single bytes below, two for the C0 prefix and two
            // for C1.
            Add(new MemoryAllocatorDescription("R_SIF_UL_OL_CNT", 0x0460, 4));
            Add(new MemoryAllocatorDescription("R_SIF_C0_ULCNT", 0x0460, 1));
            Add(new MemoryAllocatorDescription("R_SIF_C0_OLCNT", 0x0461, 1));
            Add(new MemoryAllocatorDescription("R_SIF_C1_ULCNT", 0x0462, 1));
            Add(new MemoryAllocatorDescription("R_SIF_C1_OLCNT", 0x0463, 1));
            // 2-byte pairs alternate C0 then C1 (or 0 then 1) up to 0x047d.
            Add(new MemoryAllocatorDescription("R_SIF_C0_D_UP_TIMER", 0x0464, 2));
            Add(new MemoryAllocatorDescription("R_SIF_C1_D_UP_TIMER", 0x0466, 2));
            Add(new MemoryAllocatorDescription("R_SIF_C0_D_DRIFT", 0x0468, 2));
            Add(new MemoryAllocatorDescription("R_SIF_C1_D_DRIFT", 0x046a, 2));
            Add(new MemoryAllocatorDescription("R_SIF_C0_D_DIVID", 0x046c, 2));
            Add(new MemoryAllocatorDescription("R_SIF_C1_D_DIVID", 0x046e, 2));
            Add(new MemoryAllocatorDescription("R_SIF_ASCOMP0", 0x0470, 2));
            Add(new MemoryAllocatorDescription("R_SIF_ASCOMP1", 0x0472, 2));
            Add(new MemoryAllocatorDescription("R_SIF_ASCOMP0_DIV", 0x0474, 2));
            Add(new MemoryAllocatorDescription("R_SIF_ASCOMP1_DIV", 0x0476, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CLK_CALIB_TMR", 0x0478, 2));
            Add(new MemoryAllocatorDescription("R_SIF_SLEEPMODE_ON_DATE", 0x047a, 2));
            Add(new MemoryAllocatorDescription("R_SIF_SLEEPMODE_OFF_DATE", 0x047c, 2));
            
            // Each 4-byte group here and at 0x0492 and 0x0496 encloses a CH0/0 and a CH1/1 2-byte
            // value at its low and high half.
            Add(new MemoryAllocatorDescription("R_SIF_CHx_DAC_MW", 0x047e, 4));
            Add(new MemoryAllocatorDescription("R_SIF_CH0_DAC_MW", 0x047e, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH1_DAC_MW", 0x0480, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH0_NOM_AMPLITUDE", 0x0482, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH1_NOM_AMPLITUDE", 0x0484, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH0_HYSTERESIS", 0x0486, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH1_HYSTERESIS", 0x0488, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH0_WATCHGAP", 0x048a, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH1_WATCHGAP", 0x048c, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH0_SMALL_SHIFT", 0x048e, 2));
            Add(new MemoryAllocatorDescription("R_SIF_CH1_SMALL_SHIFT", 0x0490, 2));
            Add(new MemoryAllocatorDescription("R_SIF_DAC_MW_MIN", 0x0492, 4));
            Add(new MemoryAllocatorDescription("R_SIF_DAC_MW_MIN0", 0x0492, 2));
            Add(new MemoryAllocatorDescription("R_SIF_DAC_MW_MIN1", 0x0494, 2));
            Add(new MemoryAllocatorDescription("R_SIF_DAC_MW_MAX", 0x0496, 4));
            Add(new MemoryAllocatorDescription("R_SIF_DAC_MW_MAX0", 0x0496, 2));
            Add(new MemoryAllocatorDescription("R_SIF_DAC_MW_MAX1", 0x0498, 2));            
            
            // These two 2-byte entries close the run at 0x049d.
            Add(new MemoryAllocatorDescription("R_SIF_PULSES_ACT", 0x049a, 2));
            Add(new MemoryAllocatorDescription("R_SIF_PULSES_CNT", 0x049c, 2));

            
            // A block of size 1 sharing its byte with R_TS; single bytes then follow at one name
            // per address up to 0x04c1.
            Add(new MemoryAllocatorDescription("R_ANFZU12R", 0x049e, 1));
            Add(new MemoryAllocatorDescription("R_TS", 0x049e, 1));
            Add(new MemoryAllocatorDescription("R_IR_SESSION_TIMEOUT", 0x049f, 1));
            Add(new MemoryAllocatorDescription("R_OPTO_SHIFTER", 0x04a0, 1));
            Add(new MemoryAllocatorDescription("R_IR_MAINFLAGS", 0x04a1, 1));
            Add(new MemoryAllocatorDescription("R_M_IR_BITCOUNT", 0x04a2, 1));
            Add(new MemoryAllocatorDescription("R_M_IR_RXTX_BYTE", 0x04a3, 1));
            
            Add(new MemoryAllocatorDescription("R_IR_CALIB", 0x04a4, 1));
            Add(new MemoryAllocatorDescription("R_IR_CALIB_LOOPCNT", 0x04a5, 1));
            Add(new MemoryAllocatorDescription("R_SIF_COMMAND", 0x04a6, 1));
            Add(new MemoryAllocatorDescription("R_bTestFunctionStates", 0x04a7, 1));
            
            Add(new MemoryAllocatorDescription("R_bLastTestFunctionStates", 0x04a8, 1));
            Add(new MemoryAllocatorDescription("R_ARIFL", 0x04a9, 1));
            Add(new MemoryAllocatorDescription("R_GRPFLG", 0x04aa, 1));
            Add(new MemoryAllocatorDescription("R_GR_LOCK_FLG", 0x04ab, 1));
            Add(new MemoryAllocatorDescription("R_DCO_FLAGS", 0x04ac, 1));
            Add(new MemoryAllocatorDescription("R_TIMER_A_FLAGS", 0x04ad, 1));
            Add(new MemoryAllocatorDescription("R_ZYKLUSTIMER", 0x04ae, 1));
            Add(new MemoryAllocatorDescription("R_ERRCOUNT", 0x04af, 1));
            Add(new MemoryAllocatorDescription("R_SR_START_CNT", 0x04b0, 1));
            Add(new MemoryAllocatorDescription("R_SR_COUNTER", 0x04b1, 1));
            Add(new MemoryAllocatorDescription("R_YSR_START_CNT", 0x04b2, 1));
            Add(new MemoryAllocatorDescription("R_XSR_COUNTER", 0x04b3, 1));
            Add(new MemoryAllocatorDescription("R_SVS_VLDX", 0x04b4, 1));
            Add(new MemoryAllocatorDescription("R_SVS_COUNTER", 0x04b5, 1));
            Add(new MemoryAllocatorDescription("R_NMI_COUNTER", 0x04b6, 1));
            Add(new MemoryAllocatorDescription("R_WATCHDOG_COUNTER", 0x04b7, 1));
            Add(new MemoryAllocatorDescription("R_bSavedProfilNr2nd", 0x04b8, 1));
            Add(new MemoryAllocatorDescription("R_bSavedProfilNr", 0x04b9, 1));
            Add(new MemoryAllocatorDescription("R_bTestRfPeriode", 0x04ba, 1));
            Add(new MemoryAllocatorDescription("R_bTestRfPeriodeTimer", 0x04bb, 1));
            Add(new MemoryAllocatorDescription("R_bActivityFlags", 0x04bc, 1));
            Add(new MemoryAllocatorDescription("R_bRFRestLength", 0x04bd, 1));
            Add(new MemoryAllocatorDescription("R_bRFDataRestLength", 0x04be, 1));
            Add(new MemoryAllocatorDescription("R_bTelegramCount", 0x04bf, 1));            

            // 0x04c2 and 0x04c3 carry no entry before R_RFGESLEN.
            Add(new MemoryAllocatorDescription("R_bRFStateHandle", 0x04c0, 1));
            Add(new MemoryAllocatorDescription("R_bVariousFlags", 0x04c1, 1));

            Add(new MemoryAllocatorDescription("R_RFGESLEN", 0x04c4, 1));
            Add(new MemoryAllocatorDescription("R_bRFFineTimingSubSecound", 0x04c5, 1));
            Add(new MemoryAllocatorDescription("R_bRFFineTimingAccASYN", 0x04c6, 1));
            Add(new MemoryAllocatorDescription("R_INST_NR", 0x04c7, 1));
            
            // Two names resolve to the same byte 0x04c8.
            Add(new MemoryAllocatorDescription("R_RFACCESS", 0x04c8, 1));
            Add(new MemoryAllocatorDescription("R_bRFAccessNumber", 0x04c8, 1));
            
            Add(new MemoryAllocatorDescription("R_RFSTATE", 0x04c9, 1));
            Add(new MemoryAllocatorDescription("R_RFLEN", 0x04ca, 1));
            Add(new MemoryAllocatorDescription("R_RFCFELD", 0x04cb, 1));
            Add(new MemoryAllocatorDescription("R_SIF_FLAGS", 0x04cc, 1));
            Add(new MemoryAllocatorDescription("R_SIF_ERRCNT", 0x04cd, 1));
            Add(new MemoryAllocatorDescription("R_SIF_STATIC_CALIB_STATE", 0x04ce, 1));
            Add(new MemoryAllocatorDescription("R_SIF_KUMUL_ZYKLUS", 0x04cf, 1));
            Add(new MemoryAllocatorDescription("R_SCFI1_DELTA", 0x04d0, 1));
            Add(new MemoryAllocatorDescription("R_SIF_ACTIVITY_STATE", 0x04d1, 1));
            Add(new MemoryAllocatorDescription("R_SIF_ACTIVITY_TIMER", 0x04d2, 1));
            Add(new MemoryAllocatorDescription("R_SpiritVersNum", 0x04d3, 1));
            Add(new MemoryAllocatorDescription("R_SpiritPartNum", 0x04d4, 1));
            Add(new MemoryAllocatorDescription("R_L1N", 0x04d5, 1));

                        
            // 140 = 0x8c bytes, 0x04d6 to 0x0561, the highest range below 0x1000;
            // R_FIRST_WORD_IN_STACK names its first two bytes.
            Add(new MemoryAllocatorDescription("R_STACK_RAM", 0x04d6, 140));
            Add(new MemoryAllocatorDescription("R_FIRST_WORD_IN_STACK", 0x04d6, 2));
        

/*:::::::::::::::::::::::::::::::::: FLASH :::::::::::::::::::::::::::::::::*/
/*----------------- FLASH 0x1000 ---------------------------------*/

            Add(new MemoryAllocatorDescription("R_ANFZU2R", 0x1000, 22));
            // R_ANFZU2R covers 22 bytes, 0x1000 to 0x1015, but only 4 + 17 = 21 are named, so
            // 0x1015 is an unnamed byte inside it; R_FailNr at 0x1016 lies just past the block.
            Add(new MemoryAllocatorDescription("R_xProductionNumber", 0x1000, 4));
            Add(new MemoryAllocatorDescription("R_xASNNumber", 0x1004, 17));
            Add(new MemoryAllocatorDescription("R_FailNr", 0x1016, 1));
            Add(new MemoryAllocatorDescription("R_ProductionStep", 0x1017, 1));
            // 20 = 0x14 bytes, 0x1018 + 0x14 = 0x102c, where the next entry starts.
            Add(new MemoryAllocatorDescription("R_wReservedForProduction", 0x1018, 20));

            // 6 + 4 bytes run to 0x1035; the 2-byte R_ANFZU4R at 0x1036 then holds R_CFG and
            // R_VIF_SP1.
            Add(new MemoryAllocatorDescription("R_ALBATROS_ID", 0x102c, 6));
            Add(new MemoryAllocatorDescription("R_FABNR", 0x1032, 4));
            Add(new MemoryAllocatorDescription("R_ANFZU4R", 0x1036, 2));
            Add(new MemoryAllocatorDescription("R_CFG", 0x1036, 1));
            Add(new MemoryAllocatorDescription("R_VIF_SP1", 0x1037, 1));
            // 32 bytes, 0x1038 to 0x1057: fourteen 2-byte values paired by suffix 0/1, then single
            // bytes at 0x1054 and 0x1055; 0x1056 and 0x1057 are inside the block but unnamed.
            Add(new MemoryAllocatorDescription("R_ANFZU6R", 0x1038, 32));
          

            Add(new MemoryAllocatorDescription("R_M_SIF_DAC_MINVAL", 0x1038, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_DAC_MAXVAL", 0x103a, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_NOM_AMPLITUDE0", 0x103c, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_NOM_AMPLITUDE1", 0x103e, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_HYSTERESIS0", 0x1040, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_HYSTERESIS1", 0x1042, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_WATCHGAP0", 0x1044, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_WATCHGAP1", 0x1046, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_WATCH_SHIFT0", 0x1048, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_WATCH_SHIFT1", 0x104a, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_SMALL_SHIFT0", 0x104c, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_SMALL_SHIFT1", 0x104e, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_HYST_ASYM0", 0x1050, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_HYST_ASYM1", 0x1052, 2));
            Add(new MemoryAllocatorDescription("R_M_SIF_CX_WIGHT", 0x1054, 1));
            Add(new MemoryAllocatorDescription("R_M_SIF_CX_XLCNT_MAX", 0x1055, 1));

            // R_ANFZU7R (4), R_ANFZU8R (2) and R_ANFZU10R (6) follow one another from 0x1058 to
            // 0x1063, each split into equal parts named below.
            Add(new MemoryAllocatorDescription("R_ANFZU7R", 0x1058, 4));
            Add(new MemoryAllocatorDescription("R_ZUGR_FREI0", 0x1058, 2));
            Add(new MemoryAllocatorDescription("R_ZUGR_FREI1", 0x105a, 2));
            Add(new MemoryAllocatorDescription("R_ANFZU8R", 0x105c, 2));
            Add(new MemoryAllocatorDescription("R_SABOTO1", 0x105c, 1));
            Add(new MemoryAllocatorDescription("R_SABOTO2", 0x105d, 1));
            Add(new MemoryAllocatorDescription("R_ANFZU10R", 0x105e, 6));
            Add(new MemoryAllocatorDescription("R_bLowerTempCrystallCorrection", 0x105e, 1));
            Add(new MemoryAllocatorDescription("R_bHigherTempCrystallCorrection", 0x105f, 1));
            Add(new MemoryAllocatorDescription("R_bStaticCrystalCorrection", 0x1060, 1));
            Add(new MemoryAllocatorDescription("R_bDynamicCrystalCorrectionOffset", 0x1061, 1));
            Add(new MemoryAllocatorDescription("R_ZAEHLER1", 0x1062, 1));
            Add(new MemoryAllocatorDescription("R_NENNER1", 0x1063, 1));

            // Its 2 bytes end at 0x107f, just before 0x1080; 0x1064 to 0x107d carry no entry.
            Add(new MemoryAllocatorDescription("R_INFOB_CHECKS", 0x107e, 2));
        
/*----------------- FLASH 0x1080 ---------------------------------*/      
            Add(new MemoryAllocatorDescription("R_lwXTAL_FREQUENCY", 0x1080, 4));
            // Two 24-byte (0x18) records at 0x1084 and 0x109c, each starting with a 2-byte entry
            // of its own name: 0x1084 + 0x18 = 0x109c and 0x109c + 0x18 = 0x10b4.
            Add(new MemoryAllocatorDescription("R_xRadioInit_S1_mode", 0x1084, 24));
            Add(new MemoryAllocatorDescription("R_si16XtalOffsetPpmS1", 0x1084, 2));
            Add(new MemoryAllocatorDescription("R_xRadioInit_C1T1_mode", 0x109c, 24));
            Add(new MemoryAllocatorDescription("R_si16XtalOffsetPpmC1T1", 0x109c, 2));
            // 14 bytes reach 0x10c1, so the 8-byte entry at 0x10c2 follows directly and ends at
            // 0x10c9.
            Add(new MemoryAllocatorDescription("R_PKT_C1_Init", 0x10b4, 14));

            Add(new MemoryAllocatorDescription("R_wMode4Profile", 0x10c2, 8));
            
            // Three 2-byte entries fill 0x10ca to 0x10cf.
            Add(new MemoryAllocatorDescription("R_wManufacturerCode", 0x10ca, 2));
            Add(new MemoryAllocatorDescription("R_wOMSManufacturerCode", 0x10cc, 2));
            Add(new MemoryAllocatorDescription("R_wAESConfiguration", 0x10ce, 2));
            
        
            // Two 4-byte entries, three 3-byte entries at 0x10d8, 0x10db and 0x10de, then five
            // single bytes from 0x10e1 to 0x10e5.
            Add(new MemoryAllocatorDescription("R_xPALevel", 0x10d0, 4));
            Add(new MemoryAllocatorDescription("R_xLoadCapacity", 0x10d4, 4));
            Add(new MemoryAllocatorDescription("R_PKT_S1_Init", 0x10d8, 3));
            Add(new MemoryAllocatorDescription("R_PKT_S1m_Init", 0x10db, 3));
            Add(new MemoryAllocatorDescription("R_PKT_T1_Init", 0x10de, 3));
            Add(new MemoryAllocatorDescription("R_bRfFineTimingMasks", 0x10e1, 1));
            Add(new MemoryAllocatorDescription("R_bTestPALevel", 0x10e2, 1));
            Add(new MemoryAllocatorDescription("R_bRfS1ServiceConfiguration", 0x10e3, 1));
            Add(new MemoryAllocatorDescription("R_bRfLaengenanpassung4AMR", 0x10e4, 1));
            Add(new MemoryAllocatorDescription("R_bRfLaengenanpassung4OMS", 0x10e5, 1));


            // Covers 0x10fe and 0x10ff, 2 bytes before the next 0x80 boundary, just as
            // R_INFOB_CHECKS does for 0x1080; 0x10e6 to 0x10fd are unnamed.
            Add(new MemoryAllocatorDescription("R_INFOA_CHECKS", 0x10fe, 2)); 

/*--------------------FLASH 0x8000 ----------------------------------------------*/
            Add(new MemoryAllocatorDescription("R_ROM_CHKS", 0x8000, 2));

           
            // 7 bytes from 0x8002 to 0x8008, right after the 2-byte entry at 0x8000.
            Add(new MemoryAllocatorDescription("R_ROM_DeviceID", 0x8002, 7));


            // 14 bytes end at 0x8016, then the 9 bytes of R_ROM_BuildTime end at 0x801f.
            Add(new MemoryAllocatorDescription("R_ROM_BuildDate", 0x8009, 14));
            
            Add(new MemoryAllocatorDescription("R_ROM_BuildTime", 0x8017, 9));
            
            // 0x8020 and 0x8021 are the highest addresses registered and close the table.
            Add(new MemoryAllocatorDescription("R_SW_VERSION", 0x8020, 1));
            Add(new MemoryAllocatorDescription("R_SW_REVISION", 0x8021, 1));

        }

        /// <summary>
        /// Created once when the object is constructed and typed as the base collection, so callers
        /// see ModuleWaterMOReadDescription only through ReadDescriptionCollection.
        /// </summary>
        private ReadDescriptionCollection _readDescription = new ModuleWaterMOReadDescription();
        /// <summary>
        /// The getter returns the field, so each call yields the same instance for the object's
        /// lifetime; with no setter, the only way to change it is the field initializer.
        /// </summary>
        public override ReadDescriptionCollection ReadDescription
        {
            get { return _readDescription; }
        }

    }
}
