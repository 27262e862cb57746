/*
 * Resolves the variable names that protocol code uses to reach values in a DeviceMemory. Each
 * setting has a protected virtual property holding a raw name and a matching public method. That
 * method passes the name through GetExistingValueName, which checks it against DevMemory and
 * returns it, or null when it is null, blank or absent. Subclasses adapt to a device by overriding
 * raw names, channel counts or whole lookup methods. Several walk-by lookups choose between a
 * plain and an OMS name with forCMode_, and some add a channel number. A mapper stays bound to one
 * non-null DevMemory.
 */
#region Using Directives

using System;

using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;

#endregion Using Directives

namespace Taldetec.Plugins.Device.Memory {
    /// <summary>
    /// Base class for mapping variable names of a certain c mode meter protocol to/from names in the DeviceMemory.
    /// 
    /// For example, sometimes a name contains a prefix 'R_', because it is intended for a memory type R (RAM).
    /// Sometimes on has to derive or combine a name from several DeviceMemories to get the value from the right target.
    /// Hiding this specific way to obtain the right name of a variable in the own DeviceMemory keeps the
    /// rest of the protocol code independent from these details .
    /// </summary>
    public class NameMapperBase {

        // ---------------------------------------------------------------------------

        #region Properties
        protected virtual string NameAesKey {
            // Raw names like this are only candidates. Nothing checks them against the memory
            // until the matching public lookup passes them through GetExistingValueName.
            get {
                return "R_xAESKey";
            }
        }
        #endregion Properties

        // ---------------------------------------------------------------------------

        #region Artnumber/Serialnumber

        protected virtual string NameOldArtNumber {
            get {
                return "R_xDeviceItemCodeNumber";
            }
        }

        #endregion Artnumber/Serialnumber

        // ---------------------------------------------------------------------------

        #region Date/Time

        protected virtual string NameClockWithSecs {
            get {
                return "R_UHR_SEC";
            }
        }

        protected virtual string NameClockWithoutSecs {
            get {
                return "R_UHR";
            }
        }

        protected virtual string NameCustomerLocation {
            get {
                return "R_ud32CustomerLocation";
            }
        }

        protected virtual string NameActualCutoffDate {
            get {
                return "R_ui16CutoffDate";
            }
        }

        protected virtual string NameLastCutoffDate {
            get {
                // An empty raw name makes LastCutoffDate return null at once, with no memory
                // lookup and no warning, unless a subclass overrides it.
                return String.Empty;

            }
        }

        protected virtual string NameLastCutoffValue {
            get {
                // Empty for the same reason, so LastCutoffValue returns null silently in this
                // class.
                return String.Empty;
            }
        }

        #endregion Date/Time

        // ---------------------------------------------------------------------------

        #region MBus Network Address

        protected virtual string NameDeviceSetup {
            get {
                return "R_ui8DeviceSetup";
            }
        }

        protected virtual string NameIrDACommCredit {
            get {
                return "R_ui32IrDA_Kredit";
            }
        }

        protected virtual string NameMedium {
            get {
                // Empty, so Medium returns null without a warning unless overridden.
                return String.Empty;
            }
        }

        protected virtual string NameNetworkAddress {
            get {
                return "R_ui16NetworkAddress";
            }
        }

        protected virtual string NameMaxOperatingHours {
            get {
                return "R_ud32MaxOperatingHour";
            }
        }

        protected virtual string NameSerialnumber {
            get {
                return "R_IDNR";
            }
        }

        #endregion MBus Network Address

        // ---------------------------------------------------------------------------

        #region Authorisation
        protected virtual string NameUserId {
            // Read by the public UserName lookup, so that method resolves the user ID variable.
            get {
                return "R_ui16UserID";
            }
        }

        protected virtual string NameUserPwd {
            get {
                return "R_ui16UserPassword";
            }
        }

        protected virtual string NameAuthorisation {
            get {
                return "R_xAutorisation";
            }
        }
        #endregion Authorisation

        // ---------------------------------------------------------------------------

        #region Radio handling

        protected virtual string NameRfConfig {
            get {
                return "R_ui16RFConfiguration";
            }
        }

        protected virtual string NameFUNKPARA {
            get {
                return "R_ui8FUNKPARA";
            }
        }

        protected virtual string NameRfInstallationDate {
            get {
                return "R_ui16RFInstallationDate";
            }
        }

        protected virtual string NameRfInstallationTime {
            get {
                return "R_ui16RFInstallationTime";
            }
        }

        #region OMS
        /// <summary>
        /// Walk-by settings come in pairs of a plain and an OMS name, and the public lookups pick
        /// one with forCMode_.
        /// </summary>
        protected virtual string NameDOWWOWB {
            get {
                return "R_ui8DOWWOWB";
            }
        }
        protected virtual string NameOmsDOWWOWB {
            get {
                return "R_ui8OMSDOWWOWB";
            }
        }

        protected virtual string NameWbDayCount {
            get {
                return "R_ui8WalkbyDayCount";
            }
        }
        protected virtual string NameOmsWbDayCount {
            get {
                return "R_ui8OMSWalkbyDayCount";
            }
        }

        /// <summary>
        /// Number of per-channel variants of the day count. WbDayCount adds a channel number only
        /// when it is below this count, so with 0 here no suffix is ever added.
        /// </summary>
        public virtual ushort NumWbDayCount {
            get {
                return 0;
            }
        }

        protected virtual string NameWbDaysPerSaison {
            get {
                return "R_ui8WalkbyDaysPerSaison";
            }
        }
        protected virtual string NameOmsWbDaysPerSaison {
            get {
                return "R_ui8OMSWalkbyDaysPerSaison";
            }
        }

        protected virtual string NameWbSaisonsLeft {
            get {
                return "R_ui8WalkbySaisonsLeft";
            }
        }
        protected virtual string NameOmsWbSaisonsLeft {
            get {
                return "R_ui8OMSWalkbySaisonsLeft";
            }
        }

        /// <summary>
        /// Same role for WbSaisonsLeft; 0 again turns the channel suffix off.
        /// </summary>
        public virtual ushort NumWbSaisonsLeft {
            get {
                return 0;
            }
        }

        protected virtual string NameWbDelayDays {
            get {
                return "R_ui8WalkbyDelayDays";
            }
        }
        protected virtual string NameOmsWbDelayDays {
            get {
                return "R_ui8OMSWalkbyDelayDays";
            }
        }

        protected virtual string NameWbStartHour {
            get {
                return "R_ui8WalkbyStartHour";
            }
        }
        protected virtual string NameOmsWbStartHour {
            get {
                return "R_ui8OMSWalkbyStartHour";
            }
        }

        protected virtual string NameWbStopHour {
            get {
                return "R_ui8WalkbyStopHour";
            }
        }
        protected virtual string NameOmsWbStopHour {
            get {
                return "R_ui8OMSWalkbyStopHour";
            }
        }

        protected virtual string NameWbAverageTransmitPeriod {
            get {
                return "R_ui8WalkbyAverageTransmitPeriode";
            }
        }
        protected virtual string NameOmsWbAverageTransmitPeriod {
            get {
                return "R_ui8OMSWalkbyAverageTransmitPeriode";
            }
        }

        protected virtual string NameOmsTransmitPeriod {
            get {
                return "R_ui16OMSTransmitPeriode";
            }
        }

        protected virtual string NameSynchronousTimer {
            get {
                return "R_ui16RFSynchronousTimer";
            }
        }
        #endregion OMS

        #endregion Radio handling

        // ---------------------------------------------------------------------------

        #region Consumption

        protected virtual string NameCurrentConsumptionValue {
            get {
                return "R_xCurrentConsumptionValue";
            }
        }

        protected virtual string NameLastMonthConsumptionValue {
            get {
                return "R_xLastMonthConsumption";
            }
        }

        protected virtual string NameDRB {
            get {
                // Null, so DRB for channel 0 or below returns null without a warning unless a
                // subclass supplies a name.
                return null;
            }
        }

        protected virtual string NameFormatChDRB {
            get {
                // Composite format pattern with the channel number as {0}, used by DRB for
                // channels above zero.
                return null;
            }
        }

        protected virtual string NameLastMonthEndDate {
            get {
                return "R_ui16DateLastMonthend";
            }
        }

        protected virtual string NameProofTotalNumber {
            get {
                return "R_ui16_checksum_statistic";
            }
        }

        #endregion Consumption

        // ---------------------------------------------------------------------------

        #region Leakage
        protected virtual string NameLeakageThreshold {
            get {
                // Null, so LeakageThreshold returns null silently in this class.
                return null;
            }
        }
        protected virtual string NameLeakageCounter {
            get {
                // Null, so LeakageCounter returns null silently in this class.
                return null;
            }
        }
        #endregion Leakage

        // ---------------------------------------------------------------------------

        /// <summary>
        /// Associated device memory, if any. Everything is retrieved from it, or might not be available at all.
        /// </summary>
        public DeviceMemory DevMemory { get; private set; }

        /// <summary>
        /// Used by every lookup for its not-found warnings.
        /// </summary>
        private readonly Api.Logging.ILogger _log = Api.Logging.LoggerFactory.Inst.GetLogger(typeof(NameMapperBase));

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="devMemory_">The device memory must not be null!</param>
        public NameMapperBase(DeviceMemory devMemory_) {
            // Checked once here, so no lookup needs its own null test. DevMemory has a private
            // setter, so the memory stays the same for the mapper's whole life.
            if (devMemory_ == null) {
                throw new ArgumentNullException("devMemory_");
            }
            DevMemory = devMemory_;
        }

        /// <summary>
        /// Single gate for every public lookup. A null, empty or whitespace name returns null
        /// before the memory is asked, which keeps unmapped settings silent. Otherwise the memory's
        /// own GetExistingValueName decides. A blank answer from it becomes null, plus a warning
        /// naming the requested variable when withLogWarning_ is true.
        /// </summary>
        private string GetExistingValueName(string varName_, bool withLogWarning_ = true) {
            if (String.IsNullOrWhiteSpace(varName_)) {
                return null;
            }

            string resultName = DevMemory.GetExistingValueName(varName_, true);
            if (String.IsNullOrWhiteSpace(resultName)) {
                // Callers thus only ever get a usable name or null, never an empty string.
                resultName = null;
                if (withLogWarning_) {
                    _log.WarnFormat("'{0}' not found in DeviceMemory", varName_);
                }
            }

            return resultName;
        }

        // ReSharper disable InconsistentNaming

        #region VirtualNames

        /// <summary>
        /// The AES key: Can be used for encrypted communication
        /// </summary>
        public string AesKey(bool withLogWarning_ = true) {
            // Each simple lookup follows this shape: read the raw name, then keep it only if the
            // memory has it. Passing withLogWarning_ false lets callers probe optional variables
            // without a log entry.
            string name = NameAesKey;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        #region Artnumber/Serialnumber
        public string OldArtNumber(bool withLogWarning_ = true) {
            string name = NameOldArtNumber;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        #endregion Artnumber/Serialnumber

        #region Date/Time
        public string ClockWithSecs(bool withLogWarning_ = true) {
            string name = NameClockWithSecs;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        public string ClockWithoutSecs(bool withLogWarning_ = true) {
            string name = NameClockWithoutSecs;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        public string CustomerLocation(bool withLogWarning_ = true) {
            string name = NameCustomerLocation;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string ActualCutoffDate(bool withLogWarning_ = true) {
            string name = NameActualCutoffDate;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string LastCutoffDate(bool withLogWarning_ = true) {
            string name = NameLastCutoffDate;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string LastCutoffValue(bool withLogWarning_ = true) {
            string name = NameLastCutoffValue;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        #endregion Date/Time

        #region MBus Network Address

        public string DeviceSetup(bool withLogWarning_ = true) {
            string name = NameDeviceSetup;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string IrDACommCredit(bool withLogWarning_ = true) {
            string name = NameIrDACommCredit;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string Medium(bool withLogWarning_ = true) {
            string name = NameMedium;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string NetworkAddress(bool withLogWarning_ = true) {
            string name = NameNetworkAddress;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string MaxOperatingHours(bool withLogWarning_ = true) {
            string name = NameMaxOperatingHours;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public string Serialnumber(bool withLogWarning_ = true) {
            string name = NameSerialnumber;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        #endregion MBus Network Address

        #region Authorisation
        public string UserName(bool withLogWarning_ = true) {
            string name = NameUserId;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        /// <summary>
        /// Resolves NameUserPwd. Like every lookup here, it returns the variable's name and never
        /// its value.
        /// </summary>
        public string UserPassword(bool withLogWarning_ = true) {
            string name = NameUserPwd;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        public string Authorisation(bool withLogWarning_ = true) {
            string name = NameAuthorisation;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        #endregion Authorisation

        #region Radio handling

        /// <summary>
        /// From here on the lookups are virtual, so a subclass can replace the whole resolution of
        /// a setting, not just its raw name.
        /// </summary>
        public virtual string RfConfig(bool withLogWarning_ = true) {
            string name = NameRfConfig;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public virtual string FUNKPARA(bool withLogWarning_ = true) {
            string name = NameFUNKPARA;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public virtual string RfInstallationDate(bool withLogWarning_ = true) {
            string name = NameRfInstallationDate;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public virtual string RfInstallationTime(bool withLogWarning_ = true) {
            string name = NameRfInstallationTime;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        #region OMS
        /// <summary>
        /// Picks the OMS name when forCMode_ is true and the plain name otherwise, with no
        /// fallback. If the memory lacks the chosen name, the result is null, with a warning if
        /// enabled, even when the other name exists.
        /// </summary>
        public virtual string DOWWOWB(bool forCMode_ = false, bool withLogWarning_ = true) {
            string s = NameDOWWOWB;
            string sOms = NameOmsDOWWOWB;

            string name = null;
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }
            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        /// <summary>
        /// For an existing channelNum_ we have to append the number for G models to get existing settings names.
        /// If it does not exists, we leave the name as it is.
        /// If there is no such name in the memory, no name is returned.
        /// </summary>
        public virtual string WbDayCount(int channelNum_ = -1, bool forCMode_ = false, bool withLogWarning_ = true) {
            // Local copies of the raw names let the fallback below rewrite sOms without touching
            // the properties.
            string s = NameWbDayCount;
            string sOms = NameOmsWbDayCount;

            string name = null;
            // The fallback is settled before forCMode_ is read and only matters in C mode. When
            // the OMS variable is missing, a C-mode request uses the plain name instead. The check
            // uses the name without any channel suffix.
            if (!DevMemory.Contains(sOms)) {
                sOms = s;
            }
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }

            // Example: in a subclass where NumWbDayCount is 3, channelNum_ 1 with forCMode_ false
            // gives R_ui8WalkbyDayCount1. Channel 2 in C mode, with the OMS variable present,
            // gives R_ui8OMSWalkbyDayCount2. Channel 3 or the default -1 leaves the name
            // unchanged.
            if ((channelNum_ >= 0) && (channelNum_ < NumWbDayCount)) {
                name += String.Format("{0}", channelNum_);
            }

            // The suffixed name must also exist in the memory, otherwise the result is null.
            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        public virtual string WbDaysPerSaison(bool forCMode_ = false, bool withLogWarning_ = true) {
            string s = NameWbDaysPerSaison;
            string sOms = NameOmsWbDaysPerSaison;

            string name = null;
            // Same C-mode fallback as WbDayCount, but this setting has no channel variants.
            if (!DevMemory.Contains(sOms)) {
                sOms = s;
            }
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }

            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        public virtual string WbSaisonsLeft(int channelNum_ = -1, bool forCMode_ = false, bool withLogWarning_ = true) {
            string s = NameWbSaisonsLeft;
            string sOms = NameOmsWbSaisonsLeft;

            string name = null;
            if (!DevMemory.Contains(sOms)) {
                sOms = s;
            }
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }

            // Same suffix rule as WbDayCount, bounded by NumWbSaisonsLeft instead. The OMS
            // fallback above works the same way too.
            if ((channelNum_ >= 0) && (channelNum_ < NumWbSaisonsLeft)) {
                name += String.Format("{0}", channelNum_);
            }

            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        public virtual string WbDelayDays(bool forCMode_ = false, bool withLogWarning_ = true) {
            string s = NameWbDelayDays;
            string sOms = NameOmsWbDelayDays;

            string name = null;
            // Direct choice with no fallback, as in DOWWOWB. The same holds for WbStartHour,
            // WbStopHour and WbAverageTransmitPeriod below.
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }
            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        public virtual string WbStartHour(bool forCMode_ = false, bool withLogWarning_ = true) {
            string s = NameWbStartHour;
            string sOms = NameOmsWbStartHour;

            string name = null;
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }
            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        public virtual string WbStopHour(bool forCMode_ = false, bool withLogWarning_ = true) {
            string s = NameWbStopHour;
            string sOms = NameOmsWbStopHour;

            string name = null;
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }
            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        public virtual string WbAverageTransmitPeriod(bool forCMode_ = false, bool withLogWarning_ = true) {
            string s = NameWbAverageTransmitPeriod;
            string sOms = NameOmsWbAverageTransmitPeriod;

            string name = null;
            if (forCMode_) {
                name = sOms;
            } else {
                name = s;
            }
            name = GetExistingValueName(name, withLogWarning_);

            return name;
        }

        /// <summary>
        /// A single raw name, so there is no forCMode_ choice. SynchronousTimer below works the
        /// same way.
        /// </summary>
        public virtual string OmsTransmitPeriod(bool withLogWarning_ = true) {
            string name = NameOmsTransmitPeriod;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public virtual string SynchronousTimer(bool withLogWarning_ = true) {
            string name = NameSynchronousTimer;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        #endregion OMS

        #endregion Radio handling

        #region Consumption
        public virtual string CurrentConsumptionValue(bool withLogWarning_ = true) {
            string name = NameCurrentConsumptionValue;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public virtual string DRB(int channelNum_ = 0, bool withLogWarning_ = true) {
            string name = null;
            // Channel 0 or any negative number selects the plain NameDRB. A higher channel is
            // formatted into NameFormatChDRB, so a pattern such as X{0} with channel 2 gives X2. A
            // subclass must supply that pattern before channels above zero are used, since
            // String.Format throws ArgumentNullException on a null format.
            if (channelNum_ <= 0) {
                name = NameDRB;
            } else {
                name = String.Format(NameFormatChDRB, channelNum_);
            }
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        public virtual string LastMonthConsumptionValue(bool withLogWarning_ = true) {
            string name = NameLastMonthConsumptionValue;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public virtual string LastMonthEndDate(bool withLogWarning_ = true) {
            string name = NameLastMonthEndDate;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }

        public virtual string ProofTotalNumber(bool withLogWarning_ = true) {
            string name = NameProofTotalNumber;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        #endregion Consumption

        #region Leakage
        /// <summary>
        /// Both leakage lookups return null in this class and only yield a name once a subclass
        /// overrides their raw-name properties.
        /// </summary>
        public virtual string LeakageThreshold(bool withLogWarning_ = true) {
            string name = NameLeakageThreshold;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        public virtual string LeakageCounter(bool withLogWarning_ = true) {
            string name = NameLeakageCounter;
            name = GetExistingValueName(name, withLogWarning_);
            return name;
        }
        #endregion Leakage

        #endregion VirtualNames

    }
    // -------------------------------------------------------------------------------
}
