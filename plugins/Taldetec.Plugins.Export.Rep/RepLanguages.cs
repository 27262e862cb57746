/*
 * Builds the texts the REP export needs and keeps them in static properties: an export label, two
 * file filter strings, and header and body label lists for clear-text and OZW output. The static
 * constructor calls SetNewLanguage once, so every property is filled before first use, and calling
 * SetNewLanguage again replaces them all with freshly built values. If the current UI culture is
 * not supported, the culture is switched to "en" while the translated label arrays are built, then
 * set back to the saved culture. The OZW lists are fixed literals that never pass through
 * ml_string, so they are the same in every culture.
 */
using System.Collections.Generic;
using System.Globalization;

using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Export.Rep
{
    internal static class RepLanguages
    {
        // ------------------------------------------------------------------
        #region static constructor

        static RepLanguages()
        {
            // Runs before the first access to any member, so no property is read as null even if
            // no caller ever invokes SetNewLanguage directly.
            SetNewLanguage();
        }

        #endregion
        // ------------------------------------------------------------------

        // ------------------------------------------------------------------
        #region properties

        internal static string Export
        {
            get;
            // Every setter is private, so only SetNewLanguage assigns these properties; each call
            // replaces the strings and arrays with new instances.
            private set;
        }

        /// <summary>
        /// Each filter holds a description, a bar and file patterns, the form taken by .NET file
        /// dialog Filter strings; the RepOzw filter accepts both *.ozw and *.rep files.
        /// </summary>
        internal static string RepClearText
        {
            get;
            private set;
        }

        internal static string RepOzw
        {
            get;
            private set;
        }

        /// <summary>
        /// Translated header labels for clear-text output; it has 13 entries, the same count as
        /// RepHeaderOZWInfos.
        /// </summary>
        internal static string[] RepHeaderClearTextInfos
        {
            get;
            private set;
        }

        /// <summary>
        /// Translated body labels for clear-text output; it has 42 entries, the same count as
        /// RepBodyOZWInfos.
        /// </summary>
        internal static string[] RepBodyClearTextInfos
        {
            get;
            private set;
        }

        /// <summary>
        /// Untranslated header names used for OZW output; they do not depend on the UI culture.
        /// </summary>
        internal static string[] RepHeaderOZWInfos
        {
            get;
            private set;
        }

        internal static string[] RepBodyOZWInfos
        {
            get;
            private set;
        }

        #endregion
        // ------------------------------------------------------------------

        // ------------------------------------------------------------------
        #region methods

        internal static void SetNewLanguage()
        {
            // Export, RepClearText and RepOzw are read before the culture check below, so they
            // follow the current UI culture even when that culture is unsupported. Export takes
            // its text from MultiLangBase with ml as the type argument, while every other text
            // here comes from RepCultureManager.
            Export = MultiLangBase<Taldetec.Api.ml>.ml_string(97, "export");
            RepClearText = MultiLangBase<RepCultureManager>.ml_string(12002, "REP - clear text|*.rep");
            RepOzw = MultiLangBase<RepCultureManager>.ml_string(12003, "REP - OZW|*.ozw;*.rep");

            // Saved here so the culture can be restored at the end, after any switch to "en".
            CultureInfo ci = MultiLangBase<RepCultureManager>.Inst.GetCurrentUiCulture();

            IList<string> lCultureNameList = MultiLangBase<RepCultureManager>.Inst.GetSupportedNeutralCultureNames();
            // Both the full name and the two-letter language name are tested. For fr-CA, a list
            // holding only "fr" still matches through TwoLetterISOLanguageName, so no switch is
            // made. Only when neither name is listed does the UI culture become "en".
            if (!lCultureNameList.Contains(ci.Name) && !lCultureNameList.Contains(ci.TwoLetterISOLanguageName))
            {
                MultiLangBase<RepCultureManager>.Inst.SetUiCulture("en");
            }

            // Each entry passes a number and an English text to ml_string. Some numbers, such as
            // 12005 and 12048, are reused in the body list below, but "Software version" uses
            // 12050 here and 12052 in the body list.
            RepHeaderClearTextInfos = new string[] {
                MultiLangBase<RepCultureManager>.ml_string(12047, "File"),
                MultiLangBase<RepCultureManager>.ml_string(12005, "Device ID"),
                MultiLangBase<RepCultureManager>.ml_string(12006, "Fabrication No."),
                MultiLangBase<RepCultureManager>.ml_string(12050, "Software version"),
                MultiLangBase<RepCultureManager>.ml_string(12007, "Date"),
                MultiLangBase<RepCultureManager>.ml_string(12008, "Day of week"),
                MultiLangBase<RepCultureManager>.ml_string(12001, "Time"),
                MultiLangBase<RepCultureManager>.ml_string(12004, "Operating hours"),
                MultiLangBase<RepCultureManager>.ml_string(12048, "Error code"),
                MultiLangBase<RepCultureManager>.ml_string(12049, "Error date"),
                MultiLangBase<RepCultureManager>.ml_string(12009, "Error time"),
                MultiLangBase<RepCultureManager>.ml_string(12010, "Number of dev."),
                MultiLangBase<RepCultureManager>.ml_string(12011, "Type")
            };

            // Built under the same culture as the header list above, so both arrays always come
            // out in one language.
            RepBodyClearTextInfos = new string[] {
                MultiLangBase<RepCultureManager>.ml_string(12012, "No."),
                MultiLangBase<RepCultureManager>.ml_string(12013, "NW node"),
                MultiLangBase<RepCultureManager>.ml_string(12014, "Readout date"),
                MultiLangBase<RepCultureManager>.ml_string(12015, "Readout time"),
                MultiLangBase<RepCultureManager>.ml_string(12005, "Device ID"),
                MultiLangBase<RepCultureManager>.ml_string(12053, "Manufacturer"),
                MultiLangBase<RepCultureManager>.ml_string(12052, "Software version"),
                MultiLangBase<RepCultureManager>.ml_string(12048, "Error code"),
                MultiLangBase<RepCultureManager>.ml_string(12049, "Error date"),
                MultiLangBase<RepCultureManager>.ml_string(12009, "Error time"),
                MultiLangBase<RepCultureManager>.ml_string(12016, "Cum. energy"),
                MultiLangBase<RepCultureManager>.ml_string(12017, "Dim. cum. energy"),
                MultiLangBase<RepCultureManager>.ml_string(12018, "Cum. volume"),
                MultiLangBase<RepCultureManager>.ml_string(12019, "Dim. cum. volume"),
                MultiLangBase<RepCultureManager>.ml_string(12051, "Medium"),
                MultiLangBase<RepCultureManager>.ml_string(12020, "Set day value"),
                MultiLangBase<RepCultureManager>.ml_string(12021, "Dim. set day value"),
                MultiLangBase<RepCultureManager>.ml_string(12022, "Set day date"),
                MultiLangBase<RepCultureManager>.ml_string(12023, "Statistic date"),
                MultiLangBase<RepCultureManager>.ml_string(12024, "Stat. value1"),
                MultiLangBase<RepCultureManager>.ml_string(12025, "Stat. value2"),
                MultiLangBase<RepCultureManager>.ml_string(12026, "Stat. value3"),
                MultiLangBase<RepCultureManager>.ml_string(12027, "Stat. value4"),
                MultiLangBase<RepCultureManager>.ml_string(12028, "Stat. value5"),
                MultiLangBase<RepCultureManager>.ml_string(12029, "Stat. value6"),
                MultiLangBase<RepCultureManager>.ml_string(12030, "Stat. value7"),
                MultiLangBase<RepCultureManager>.ml_string(12031, "Stat. value8"),
                MultiLangBase<RepCultureManager>.ml_string(12032, "Stat. value9"),
                MultiLangBase<RepCultureManager>.ml_string(12033, "Stat. value10"),
                MultiLangBase<RepCultureManager>.ml_string(12034, "Stat. value11"),
                MultiLangBase<RepCultureManager>.ml_string(12035, "Stat. value12"),
                MultiLangBase<RepCultureManager>.ml_string(12036, "Stat. value13"),
                MultiLangBase<RepCultureManager>.ml_string(12037, "Stat. value14"),
                MultiLangBase<RepCultureManager>.ml_string(12038, "Stat. value15"),
                MultiLangBase<RepCultureManager>.ml_string(12039, "Stat. value16"),
                MultiLangBase<RepCultureManager>.ml_string(12040, "Stat. value17"),
                MultiLangBase<RepCultureManager>.ml_string(12041, "Stat. value18"),
                MultiLangBase<RepCultureManager>.ml_string(12042, "Dim. of stat."),
                MultiLangBase<RepCultureManager>.ml_string(12043, "Cum. value tariff1"),
                MultiLangBase<RepCultureManager>.ml_string(12044, "Dim. cum. value tariff1"),
                MultiLangBase<RepCultureManager>.ml_string(12045, "Set day value tariff1"),
                MultiLangBase<RepCultureManager>.ml_string(12046, "Dim. set day value tariff1")
            };

            // These are plain literals with no ml_string call, so they stay the same whatever
            // culture is set.
            RepHeaderOZWInfos = new string[] {
                "File",
                "KKundeNr301",
                "KFabNr354",
                "KSWInd352",
                "ZDat305",
                "ZWt306",
                "ZUhr306",
                "CBS304",
                "SFehler350",
                "ZDatEvent",
                "ZUhrEvent",
                "CFunkDev347",
                "Type"
            };

            RepBodyOZWInfos = new string[] {
                "Zaehler",
                "SFunkDev",
                "ZDatR233",
                "ZUhrR234",
                "KKundeNr101",
                "KCoCode282",
                "KSWIndZ252",
                "SFehler250",
                "ZDatEvent",
                "ZUhrEvent",
                "CVxKVal102",
                "CVxKDim",
                "CVolKVal103",
                "CVolKDim",
                "KMed187",
                "CVxStLVal107",
                "CVxStLDim",
                "ZDatStL110",
                "ZDatSta1",
                "CVxStat1Val121",
                "CVxStat2Val122",
                "CVxStat3Val123",
                "CVxStat4Val124",
                "CVxStat5Val125",
                "CVxStat6Val126",
                "CVxStat7Val127",
                "CVxStat8Val128",
                "CVxStat9Val129",
                "CVxStat10Val130",
                "CVxStat11Val131",
                "CVxStat12Val132",
                "CVxStat13Val",
                "CVxStat14Val",
                "CVxStat15Val",
                "CVxStat16Val",
                "CVxStat17Val",
                "CVxStat18Val",
                "CVxStatDim",
                "CVxTar1Val193",
                "CVxTar1Dim193",
                "CVxTar1StLVal195",
                "CVxTar1StLDim195"
            };

            // Restores the culture saved at the start, so any switch to "en" lasts only while the
            // arrays are built. Without this step, RepCultureManager would stay on "en" for every
            // later lookup.
            MultiLangBase<RepCultureManager>.Inst.SetUiCulture(ci);
        }

        #endregion
        // ------------------------------------------------------------------

    } // class RepLanguages
} // namespace Taldetec.Plugins.Export.Rep
