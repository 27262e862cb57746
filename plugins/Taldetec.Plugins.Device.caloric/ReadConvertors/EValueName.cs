/*
 * Holds each memory variable name as a constant string equal to its own identifier. A misspelt
 * name therefore fails at compile time instead of finding no variable at run time. The strings are
 * compared as plain text, so case and every letter must match the allocation, and an identifier
 * and its value must be changed together.
 */
namespace Taldetec.Plugins.Device.caloric.ReadConvertors
{
    /// <summary>
    /// Names of the memory variables the read convertors ask for; each name is the variable's
    /// name in the caloric memory allocations.
    /// </summary>
    internal static class EValueName
    {
        /// <summary>
        /// The names are listed in alphabetical order, which makes a duplicate easy to spot; a new
        /// name belongs in its sorted place.
        /// </summary>
        public const string R_bBatteryLifeTime          = "R_bBatteryLifeTime";
        public const string R_bBatteryWarnTime          = "R_bBatteryWarnTime";
        public const string R_wBCDBewertungsfaktorKC    = "R_wBCDBewertungsfaktorKC";
        public const string R_wBCDBewertungsfaktorKCHF  = "R_wBCDBewertungsfaktorKCHF";
        public const string R_wBCDBewertungsfaktorKQ    = "R_wBCDBewertungsfaktorKQ";
        public const string R_wDaysOfOperation          = "R_wDaysOfOperation";
        public const string R_wKValue                   = "R_wKValue";
        public const string R_wLastSaisonMaxTemp        = "R_wLastSaisonMaxTemp";
        public const string R_wLastSaisonMaxTempDate    = "R_wLastSaisonMaxTempDate";
        public const string R_wLastSaisonMinTemp        = "R_wLastSaisonMinTemp";
        public const string R_wLastSaisonMinTempDate    = "R_wLastSaisonMinTempDate";
        public const string R_wLastSaisonTempMaxCounter = "R_wLastSaisonTempMaxCounter";
        public const string R_wLastSaisonTempMinCounter = "R_wLastSaisonTempMinCounter";
        public const string R_wMeasureHeatingTemp       = "R_wMeasureHeatingTemp";
        public const string R_wMeasureRoomTemp          = "R_wMeasureRoomTemp";
        public const string R_wOpenDate1                = "R_wOpenDate1";
        public const string R_wOpenDate2                = "R_wOpenDate2";
        public const string R_wOpenDate3                = "R_wOpenDate3";
        public const string R_wSummerWinterAnalyse      = "R_wSummerWinterAnalyse";
        public const string R_xCompleteConsumptionValue = "R_xCompleteConsumptionValue";
        public const string R_xPreviousYearCutOffValue  = "R_xPreviousYearCutOffValue";
    }
}
