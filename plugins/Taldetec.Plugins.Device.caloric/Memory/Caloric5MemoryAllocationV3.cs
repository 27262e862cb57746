/*
 * Registers a table of named memory regions, each given as a name, a start address and a byte
 * length, by calling the inherited Add once per region inside an override of AddMemoryAllocation.
 * It also hands out its own read-description object through the ReadDescription override. The
 * table covers three separate address ranges: a dense block from 512 to 975, a short block at 4096
 * under an EEPROM heading, and a block at 49152 under a Flashmemory heading. Many names share
 * addresses, so one byte range can be reached under several names, such as a word and the single
 * bytes inside it. What Add does with each entry, and when AddMemoryAllocation is called, are left
 * to the base class.
 */
using System;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.Memory
{
    /// <summary>
    /// Overrides two members of Caloric5MemoryAllocationFix, the region list and the read
    /// description, and inherits the rest unchanged.
    /// </summary>
    public class Caloric5MemoryAllocationV3 : Caloric5MemoryAllocationFix
    {
        /// <summary>
        /// Each call passes a name, then a start address, then a length in bytes. The entries tile
        /// the address space: 512 plus length 2 gives 514, the next start. Entries are listed in
        /// non-decreasing address order, with aliases right after the region they overlap, so a new
        /// entry is easiest to check when inserted at its address.
        /// </summary>
        protected override void AddMemoryAllocation()
        {
            // The first block runs without gaps from here to the last temperature counter, which
            // ends at 975. In this table the R_w names all take two bytes and the R_b names one
            // byte, while R_x names vary in length, so a new entry should keep that pairing.
            Add(new MemoryAllocatorDescription("R_wDeviceConfiguration", 512, 2));
            Add(new MemoryAllocatorDescription("R_wCutOffDate", 514, 2));
            Add(new MemoryAllocatorDescription("R_wUserID", 516, 2));
            Add(new MemoryAllocatorDescription("R_wNetworkAddress", 518, 2));
            // Single-byte entries advance the address by one, so 520 and 521 are followed by the
            // word at 522.
            Add(new MemoryAllocatorDescription("R_bSabotageDetectionDelay", 520, 1));
            Add(new MemoryAllocatorDescription("R_bSabotageEndSleepmodDelay", 521, 1));
            Add(new MemoryAllocatorDescription("R_wChecksumSecret", 522, 2));
            Add(new MemoryAllocatorDescription("R_wBCDBewertungsfaktorKC", 524, 2));
            Add(new MemoryAllocatorDescription("R_wBCDBewertungsfaktorKQ", 526, 2));
            Add(new MemoryAllocatorDescription("R_wBCDBewertungsfaktorKCHF", 528, 2));
            Add(new MemoryAllocatorDescription("R_wBewertungsfaktorKCHF", 530, 2));
            Add(new MemoryAllocatorDescription("R_wBewertungsfaktorKCdivKCHF", 532, 2));
            Add(new MemoryAllocatorDescription("R_wSummerWinterAnalyse", 534, 2));
            Add(new MemoryAllocatorDescription("R_wKQValue", 536, 2));
            Add(new MemoryAllocatorDescription("R_wKValue", 536, 2)); // same area as KQ Value
            Add(new MemoryAllocatorDescription("R_wRFConfiguration", 538, 2));
            Add(new MemoryAllocatorDescription("R_bWalkbyDayCount", 540, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDelayDays", 541, 1));
            Add(new MemoryAllocatorDescription("R_bRFTimer", 542, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyDaysPerSaison", 543, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbySaisonsLeft", 544, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyStartHour", 545, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyStopHour", 546, 1));
            Add(new MemoryAllocatorDescription("R_bWalkbyAverageTransmitPeriode", 547, 1));
            Add(new MemoryAllocatorDescription("R_xAESKey", 548, 16)); // 548-563
            // The 16-byte key above ends at 563, so this four-byte region covers 564 to 567.
            Add(new MemoryAllocatorDescription("R_xCustomerLocation", 564, 4));
            Add(new MemoryAllocatorDescription("R_wUserPassword", 568, 2));
            Add(new MemoryAllocatorDescription("R_wLastCutOffDate", 570, 2));
            // This marker shares 570 and 571 with R_wLastCutOffDate, so a lookup by either name
            // yields the same two bytes. Nothing in this class limits writes from this address on.
            Add(new MemoryAllocatorDescription("R_START_OF_READONLY_AREA", 570, 2)); // beginning of readonly area
            Add(new MemoryAllocatorDescription("R_wDateOfLastMonthEnd", 572, 2));
            Add(new MemoryAllocatorDescription("R_wManufacturerCode", 574, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaCommunicationCredit", 576, 2));

            Add(new MemoryAllocatorDescription("R_bManufacturerConfiguration", 578, 1));
            // The clock is named at three widths over the same bytes. R_UHR_SEC takes five bytes,
            // 579 to 583. R_bSecond is its first byte. The four-byte R_xMBusClock and R_UHR both
            // cover 580 to 583, the same bytes that R_bMinute, R_bHour, R_bDay and R_bMonth name
            // one at a time.
            Add(new MemoryAllocatorDescription("R_UHR_SEC", 579, 5));
            Add(new MemoryAllocatorDescription("R_bSecond", 579, 1));
            // This entry and R_UHR are identical in address and length, so the two names are
            // interchangeable for lookups.
            Add(new MemoryAllocatorDescription("R_xMBusClock", 580, 4));
            Add(new MemoryAllocatorDescription("R_UHR", 580, 4));
            Add(new MemoryAllocatorDescription("R_bMinute", 580, 1));
            Add(new MemoryAllocatorDescription("R_bHour", 581, 1));
            Add(new MemoryAllocatorDescription("R_bDay", 582, 1));
            Add(new MemoryAllocatorDescription("R_bMonth", 583, 1));

            // The layout resumes right after the clock: 579 plus 5 gives 584.
            Add(new MemoryAllocatorDescription("R_bStaticCrystalCorrection", 584, 1));
            Add(new MemoryAllocatorDescription("R_bDynamicCrystalCorrectionOffset", 585, 1));
            Add(new MemoryAllocatorDescription("R_wErrorDate", 586, 2));
            Add(new MemoryAllocatorDescription("R_wErrorCode", 588, 2));
            Add(new MemoryAllocatorDescription("R_bBatteryLifeTime", 590, 1));
            Add(new MemoryAllocatorDescription("R_bBatteryWarnTime", 591, 1));
            Add(new MemoryAllocatorDescription("R_wInstallationDate", 592, 2));

            Add(new MemoryAllocatorDescription("R_wRFSynchronousTimer", 594, 2));
            Add(new MemoryAllocatorDescription("R_wRFWalkbyTimer", 596, 2));
            Add(new MemoryAllocatorDescription("R_wOpenDate1", 598, 2));
            Add(new MemoryAllocatorDescription("R_wOpenDate2", 600, 2));
            Add(new MemoryAllocatorDescription("R_wOpenDate3", 602, 2));
            Add(new MemoryAllocatorDescription("R_wDisplayStatemachine", 604, 2));
            Add(new MemoryAllocatorDescription("R_bDisplayStateTimer", 606, 1));
            Add(new MemoryAllocatorDescription("R_bBCDExponentFactor", 607, 1));

            // Two-byte values continue from 608, directly after the single byte at 607.
            Add(new MemoryAllocatorDescription("R_wBCDFarSensorKCValue", 608, 2));
            Add(new MemoryAllocatorDescription("R_wFarSensorKCdivKCHFValue", 610, 2));
            Add(new MemoryAllocatorDescription("R_wChamaeleonRoomTemp", 612, 2)); // same as  R_wMeasureRoomTemp
            Add(new MemoryAllocatorDescription("R_wMeasureRoomTemp", 612, 2));
            Add(new MemoryAllocatorDescription("R_wChamaeleonHeatingTemp", 614, 2)); // same as  R_wMeasureHeatingTemp
            Add(new MemoryAllocatorDescription("R_wMeasureHeatingTemp", 614, 2));
            Add(new MemoryAllocatorDescription("R_wChamaeleonSavedHeatingTemp", 616, 2));

            Add(new MemoryAllocatorDescription("R_wAirTemperature", 618, 2));
            Add(new MemoryAllocatorDescription("R_wVirtualAirTemp", 620, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonMaxTemp", 622, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonMinTemp", 624, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonMaxTempDate", 626, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonMinTempDate", 628, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonTempMaxCounter", 630, 2));
            Add(new MemoryAllocatorDescription("R_wLastSaisonTempMinCounter", 632, 2));
            Add(new MemoryAllocatorDescription("R_wSensorCorrectionValue", 634, 2));

            Add(new MemoryAllocatorDescription("R_wDualSensorCValue", 636, 2));
            Add(new MemoryAllocatorDescription("R_wDualSensorCValueMiddleAverage", 638, 2));
            Add(new MemoryAllocatorDescription("R_wDualSensorCValueLongAverage", 640, 2));
            Add(new MemoryAllocatorDescription("R_wTemperatureDifferenceToStartCount1", 642, 2));
            Add(new MemoryAllocatorDescription("R_wTemperatureDifferenceToStartCount2", 644, 2));
                        
            // Four single bytes, 646 to 649, put the following word back on the even address 650.
            Add(new MemoryAllocatorDescription("R_bMWLCount", 646, 1));
            Add(new MemoryAllocatorDescription("R_bManipulationCounter", 647, 1));
            Add(new MemoryAllocatorDescription("R_bHourCount", 648, 1));
            Add(new MemoryAllocatorDescription("R_bAlgorithmControl", 649, 1));
            Add(new MemoryAllocatorDescription("R_wAbsolutFactorHeatingSensor", 650, 2));
            Add(new MemoryAllocatorDescription("R_wLinearFactorHeatingSensor", 652, 2));
            Add(new MemoryAllocatorDescription("R_wQuadFactorHeatingSensor", 654, 2));
            Add(new MemoryAllocatorDescription("R_wAbsolutFactorForDT", 656, 2));
            Add(new MemoryAllocatorDescription("R_wLinearFactorForDT", 658, 2));
            Add(new MemoryAllocatorDescription("R_wQuadFactorForDT", 660, 2));
            Add(new MemoryAllocatorDescription("R_wLinearFactorForSmallDT", 662, 2));
            Add(new MemoryAllocatorDescription("R_wQuadFactorForSmallDT", 664, 2));
            Add(new MemoryAllocatorDescription("R_wWinterCountBeginTemp", 666, 2));
            Add(new MemoryAllocatorDescription("R_wWinterCountBeginTempMin", 668, 2));

            Add(new MemoryAllocatorDescription("R_wWinterCountBeginTempMax", 670, 2));

            Add(new MemoryAllocatorDescription("R_wWinterCountBeginTempDiff", 672, 2));
            Add(new MemoryAllocatorDescription("R_wWinterFactorForCountBegin", 674, 2));
            Add(new MemoryAllocatorDescription("R_wWinterEpsilonumgebung", 676, 2));
            Add(new MemoryAllocatorDescription("R_wSummerCountBeginTemp", 678, 2));
            Add(new MemoryAllocatorDescription("R_wSummerCountBeginTempMin", 680, 2));
            Add(new MemoryAllocatorDescription("R_wSummerCountBeginTempMax", 682, 2));
            Add(new MemoryAllocatorDescription("R_wSummerCountBeginTempDiff", 684, 2));
            Add(new MemoryAllocatorDescription("R_wSummerFactorForCountBegin", 686, 2));
            Add(new MemoryAllocatorDescription("R_wSummerEpsilonumgebung", 688, 2));
            Add(new MemoryAllocatorDescription("R_wCountBeginTempDiffMin", 690, 2)); 

            // Two single bytes at 692 and 693 sit between the word block ending at 691 and the
            // next word at 694.
            Add(new MemoryAllocatorDescription("R_bCountingStateWHE", 692, 1));
            Add(new MemoryAllocatorDescription("R_bCountingStateTimerWHE", 693, 1));
            Add(new MemoryAllocatorDescription("R_wAirTemperatureMax", 694, 2));
            Add(new MemoryAllocatorDescription("R_wExpFactorE", 696, 2));
            Add(new MemoryAllocatorDescription("R_wExpFactorD", 698, 2));
            Add(new MemoryAllocatorDescription("R_wExpFactorC", 700, 2));
            Add(new MemoryAllocatorDescription("R_wExpFactorB", 702, 2));
            // This single byte moves the following regions onto the odd address 705. The table
            // inserts no padding, so three-byte values start on odd addresses.
            Add(new MemoryAllocatorDescription("R_bExpFactorA", 704, 1));
            
            // The start marker below is an exact alias of this region, 705 to 707.
            Add(new MemoryAllocatorDescription("R_xCompleteConsumptionValue", 705, 3));
            // Together with the end marker at 756, this marker brackets 51 bytes: five three-byte
            // values (15 bytes), two four-byte values (8 bytes) and fourteen two-byte differences
            // (28 bytes), which is 756 minus 705.
            Add(new MemoryAllocatorDescription("R_START_OF_CONSUMPTION_VALUES", 705, 3));
            Add(new MemoryAllocatorDescription("R_xCurrentConsumptionValue", 708, 3));
            Add(new MemoryAllocatorDescription("R_xPreviousYearCutOffValue", 711, 3));
            Add(new MemoryAllocatorDescription("R_xLastMonthConsumption", 714, 3));
            Add(new MemoryAllocatorDescription("R_xLastCutOffValue", 717, 3));
            // The lengths change from three to four bytes here: 720 to 723, then 724 to 727.
            Add(new MemoryAllocatorDescription("R_xExtendedCurrentConsumptionValue", 720, 4));
            Add(new MemoryAllocatorDescription("R_xSpecialConsumptionValue", 724, 4));
            
            // The numbering runs down while the addresses run up. Value 15 is at 728 and value 02
            // is at 754, giving fourteen words that end at 755.
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue15", 728, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue14", 730, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue13", 732, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue12", 734, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue11", 736, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue10", 738, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue09", 740, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue08", 742, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue07", 744, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue06", 746, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue05", 748, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue04", 750, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue03", 752, 2));
            Add(new MemoryAllocatorDescription("R_wDifferenceConsumptionValue02", 754, 2));
            // This marker has the same address and length as R_xSerialnumber, so looking it up
            // yields the serial number's four bytes, 756 to 759, not a consumption value.
            Add(new MemoryAllocatorDescription("R_END_OF_CONSUMPTION_VALUES", 756, 4));
            
            Add(new MemoryAllocatorDescription("R_xSerialnumber", 756, 4));
            // Six bytes, 760 to 765, followed by five bytes, 766 to 770, so the time-zone byte
            // lands at 771.
            Add(new MemoryAllocatorDescription("R_xAlbatrosID", 760, 6));
            Add(new MemoryAllocatorDescription("R_xDeviceItemCodeNumber", 766, 5));
            Add(new MemoryAllocatorDescription("R_bTimeZone", 771, 1));
            Add(new MemoryAllocatorDescription("R_wDaysOfOperation", 772, 2));
            Add(new MemoryAllocatorDescription("R_wChecksum", 774, 2));

            // Two single bytes at 776 and 777 are followed by words from 778 on.
            Add(new MemoryAllocatorDescription("R_bIrdaSessionTimeout", 776, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaBitcount", 777, 1));
            
            Add(new MemoryAllocatorDescription("R_wIrdaPhysicalLayerState", 778, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaLastTARValue", 780, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaFlashCounter", 782, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaTempValue", 784, 2));
            Add(new MemoryAllocatorDescription("R_bIrdaPhysicalLayerStatusByte", 786, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaReceiveTransmitByte", 787, 1));
            
            // 788 plus 27 gives 815, so the structure spans 788 to 814. The entries up to
            // R_wIrdaStartAdressOfDataToSend name parts of it, and the last of these ends at 810.
            Add(new MemoryAllocatorDescription("R_xIrdaStructure", 788, 27)); // 27 byte
// "union" part start
            Add(new MemoryAllocatorDescription("R_wIrdaPointerToData", 788, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaHelpPointer", 790, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaTaskBuffer", 792, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaStatemachine", 794, 2));
            Add(new MemoryAllocatorDescription("R_wIrdaMbusPart11Adress", 796, 2));
            Add(new MemoryAllocatorDescription("R_bIrdaMBusBlock11Length", 798, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaChecksum", 799, 1));
            Add(new MemoryAllocatorDescription("R_wIrdaStatusFlagsForMBUS", 800, 2));
            Add(new MemoryAllocatorDescription("R_bIrdaStatusFlags", 802, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaPrimaryAdress", 803, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaAccessNumber", 804, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaStatusField", 805, 1));           
            // Receive and transmit names share bytes. This word covers 806 and 807.
            // R_bIrdaRXLengthByte and R_bIrdaTXByte both name 806, and the two entries after them
            // both name 807.
            Add(new MemoryAllocatorDescription("R_wIrdaReceiveBuffer", 806, 2));
            Add(new MemoryAllocatorDescription("R_bIrdaRXLengthByte", 806, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaTXByte", 806, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaAdressToWriteTo", 807, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaCharCounter", 807, 1));
            // Three names map to byte 808.
            Add(new MemoryAllocatorDescription("R_bIrdaDataOfApplikationLayer", 808, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaRXRecievedCIField", 808, 1));
            Add(new MemoryAllocatorDescription("R_bIrdaTXBytesToSendCount", 808, 1));
            // This two-byte region ends at 810, the highest address named inside the 27-byte
            // structure.
            Add(new MemoryAllocatorDescription("R_wIrdaStartAdressOfDataToSend", 809, 2));
            // 815 is the first byte after the 27-byte structure that starts at 788.
            Add(new MemoryAllocatorDescription("R_bPhysicalLayerTransmitByte", 815, 1));
            //union part end
// wieder Platz frei
            Add(new MemoryAllocatorDescription("R_wCorrVirtualAirTemp", 816, 2));
            // From 816 to 823, each word has two names: a CRC name and a temperature name share
            // 816, 818, 820 and 822. From 824 on, only the CRC names remain.
            Add(new MemoryAllocatorDescription("R_wRFCRC0", 816, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC1", 818, 2));
            Add(new MemoryAllocatorDescription("R_wVirtualMiddleHeatingTemp", 818, 2));
            Add(new MemoryAllocatorDescription("R_wCorrVirtualMiddleHeatingTemp", 820, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC2", 820, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC3", 822, 2));
            Add(new MemoryAllocatorDescription("R_wTemperatureDifference", 822, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC4", 824, 2));
            Add(new MemoryAllocatorDescription("R_wRFCRC5", 826, 2));
            // Eleven eight-byte buffers, numbered 0 to 10, run from 828. 828 plus 11 times 8 gives
            // 916, where the twelve-byte register after them begins.
            Add(new MemoryAllocatorDescription("R_xDataBuffer0", 828, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer1", 836, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer2", 844, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer3", 852, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer4", 860, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer5", 868, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer6", 876, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer7", 884, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer8", 892, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer9", 900, 8));
            Add(new MemoryAllocatorDescription("R_xDataBuffer10", 908, 8));
            Add(new MemoryAllocatorDescription("R_xAESTempRegister", 916, 12)); // 916-927
            // After the register ends at 927, single bytes and words continue without gaps.
            Add(new MemoryAllocatorDescription("R_bRFAccessNumber", 928, 1));
            Add(new MemoryAllocatorDescription("R_bRFStatusByte", 929, 1));
            Add(new MemoryAllocatorDescription("R_bTelegramCount", 930, 1));
            Add(new MemoryAllocatorDescription("R_bRFLengthByte", 931, 1));
            Add(new MemoryAllocatorDescription("R_bRFCField", 932, 1));
            Add(new MemoryAllocatorDescription("R_bRFCompleteLength", 933, 1));
            Add(new MemoryAllocatorDescription("R_wRFSignatureByte", 934, 2));
            Add(new MemoryAllocatorDescription("R_bRFStateHandle", 936, 1));
            Add(new MemoryAllocatorDescription("R_bInterruptGroupRegister", 937, 1));
            Add(new MemoryAllocatorDescription("R_bVariousFlags", 938, 1));
            Add(new MemoryAllocatorDescription("R_bLowPowerModeFlags", 939, 1));
            // This word covers 940 and 941, so the next byte is at 942.
            Add(new MemoryAllocatorDescription("R_wSoftwareInterruptFlags", 940, 2));
            Add(new MemoryAllocatorDescription("R_bActivityFlags", 942, 1));
            Add(new MemoryAllocatorDescription("R_bStaticCrystalCorrectionCount", 943, 1));
            Add(new MemoryAllocatorDescription("R_wDynamicCrystalCorrectionCount", 944, 2));
            Add(new MemoryAllocatorDescription("R_wMeasureTempCCRValue", 946, 2));
            Add(new MemoryAllocatorDescription("R_wMeasureCCRReferenceValue", 948, 2));
            Add(new MemoryAllocatorDescription("R_wMeasureRoomNTCCorrectionValue", 950, 2));
            Add(new MemoryAllocatorDescription("R_wMeasureHeatingNTCCorrectionValue", 952, 2));
            Add(new MemoryAllocatorDescription("R_bTemperatureMeasurementStatemachine", 954, 1));
            Add(new MemoryAllocatorDescription("R_bTestFunctionStates", 955, 1));
            Add(new MemoryAllocatorDescription("R_bRoomSensorErrorCount", 956, 1));
            Add(new MemoryAllocatorDescription("R_bHeatingSensorErrorCount", 957, 1));
            Add(new MemoryAllocatorDescription("R_bTemperatureMeasureCount", 958, 1));
            Add(new MemoryAllocatorDescription("R_bFarsensorState", 959, 1));
            Add(new MemoryAllocatorDescription("R_bSabotageStateTimer", 960, 1));
            Add(new MemoryAllocatorDescription("R_bSabotageStatemachine", 961, 1));
            Add(new MemoryAllocatorDescription("R_bProductionFailNumber", 962, 1));
            Add(new MemoryAllocatorDescription("R_bProductionPassNumber", 963, 1));
            // The remaining temperature values are words from 964 to 974. The last of them ends at
            // 975, closing the first block.
            Add(new MemoryAllocatorDescription("R_wTemperatureMax", 964, 2));
	        Add(new MemoryAllocatorDescription("R_wTemperatureMin", 966, 2));
            Add(new MemoryAllocatorDescription("R_wTemperatureMaxDate", 968, 2));
            Add(new MemoryAllocatorDescription("R_wTemperatureMinDate", 970, 2));
            Add(new MemoryAllocatorDescription("R_wCounterTemperatureMax", 972, 2));
            Add(new MemoryAllocatorDescription("R_wCounterTemperatureMin", 974, 2));

            // EEPROM Area

            Add(new MemoryAllocatorDescription("R_xProductionNumber", 4096, 4));
            // This word covers 4100 and 4101. The next entry names the same first byte under R_b,
            // and R_bSecurityByteForAlgorithm names the second, so all three overlap.
            Add(new MemoryAllocatorDescription("R_wAlgorithmSettings", 4100, 2));
            Add(new MemoryAllocatorDescription("R_bAlgorithmSettings", 4100, 1));
            Add(new MemoryAllocatorDescription("R_bSecurityByteForAlgorithm", 4101, 1));

            // Flashmemory

            Add(new MemoryAllocatorDescription("R_ROM_CHKS", 49152, 2));
            Add(new MemoryAllocatorDescription("R_ROM_DeviceID", 49154, 7));
            Add(new MemoryAllocatorDescription("R_ROM_BuildDate", 49161, 20));
        }
        /// <summary>
        /// The override returns the object held by this instance instead of whatever the base class
        /// supplies.
        /// </summary>
        public override ReadDescriptionCollection ReadDescription
        {
            get
            {
                // Every call returns the same instance created when this object was built. Callers
                // share it rather than getting a fresh copy.
                return _readDescription;
            }
        }
        /// <summary>
        /// C# runs field initializers before the base constructor. This object therefore already
        /// exists if base construction reads ReadDescription.
        /// </summary>
        private ReadDescriptionCollection _readDescription = new Caloric5ReadDescriptionV3();
    }
}
