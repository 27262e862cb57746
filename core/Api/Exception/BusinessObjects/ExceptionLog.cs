/*
 * Holds one logged exception record. The constructor copies every scalar from an ExceptionStruct
 * through the property setters, so each string goes through a TypeChecker.TextLength range and
 * each category or severity id is checked against its enum before it is stored. Four lists for
 * placeholders, stack trace entries and suggestions start empty and are filled by callers after
 * construction. ToString renders the scalar values plus the size of each list as a single
 * key=value line.
 */
using System.Collections.Generic;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Exception.BusinessObjects
{
    public class ExceptionLog : BusinessObject
    {
        /// <summary>
        /// Only properties whose setters validate have backing fields; the id, date, logon flag and
        /// lists are auto-properties with no checks.
        /// </summary>
        private string _messageRessourceId;
        private string _effectRessourceId;
        private string _netExceptionType;
        private string _taldetecExceptionType;
        private int _categoryId;
        private int _severityId;
        private string _computerName;
        private string _operatingSystemName;
        private string _operatingSystemVersion;
        private string _netFrameworkVersion;
        private string _taldetecUserName;
        private string _windowsUserName;
        private string _windowsDomainName;

        /// <summary>
        /// Shared upper bounds for TextLength: 255 applies to the exception type, machine and OS
        /// fields, and 100 applies to the three user and domain names.
        /// </summary>
        private const int MaxLng255 = 255;
        private const int MaxLng100 = 100;


        public string DbPath { get; set; }

        public int ExceptionLogId { get; set; }
        public System.DateTime ErrorDateTime { get; set; }

        public string MessageRessourceId
        {
            get { return _messageRessourceId; }
            set
            {
                // Minimum length 1 here, unlike the other text fields, so an empty message
                // resource id is outside the range passed; the maximum is 500.
                TypeChecker.TextLength("MessageRessourceId", value, 1, 500);
                _messageRessourceId = value;
            }
        }

        public string EffectRessourceId
        {
            get { return _effectRessourceId; }
            set
            {
                // Allows 0 to 500 characters; InitInstance never assigns this property, so it
                // keeps its default until a caller sets it.
                TypeChecker.TextLength("EffectRessourceId", value, 0, 500);
                _effectRessourceId = value;
            }
        }

        public string NetExceptionType
        {
            get { return _netExceptionType; }
            set
            {
                // Null becomes an empty string before the length check, so a missing type is
                // stored as "" rather than null; TaldetecExceptionType does the same, but the
                // machine, OS and user fields do not.
                if (value == null) { value = string.Empty; }
                TypeChecker.TextLength("NetExceptionType", value, 0, MaxLng255);
                _netExceptionType = value;
            }
        }

        public string TaldetecExceptionType
        {
            get { return _taldetecExceptionType; }
            set
            {
                if (value == null) { value = string.Empty; }
                TypeChecker.TextLength("TaldetecExceptionType", value, 0, MaxLng255);
                _taldetecExceptionType = value;
            }
        }

        public int CategoryId
        {
            get { return _categoryId; }
            set
            {
                // Any int that the DoesEnumValueExist extension reports as not defined in
                // ExceptionCategory is stored as 0 instead of being kept. For example, an id of
                // 999 with no matching member becomes 0.
                var isKnownValue = value.DoesEnumValueExist(typeof(ExceptionCategory));
                if (!isKnownValue) { value = 0; }
                _categoryId = value;
            }
        }

        public int SeverityId
        {
            get { return _severityId; }
            set
            {
                // Same substitution as CategoryId, checked against ExceptionSeverity instead.
                var isKnownValue = value.DoesEnumValueExist(typeof(ExceptionSeverity));
                if (!isKnownValue) { value = 0; }
                _severityId = value;
            }
        }

        public string ComputerName
        {
            get { return _computerName; }
            set
            {
                TypeChecker.TextLength("Computername", value, 0, MaxLng255);
                _computerName = value;
            }
        }

        public string OperatingSystemName
        {
            get { return _operatingSystemName; }
            set
            {
                TypeChecker.TextLength("OperatingSystemName", value, 0, MaxLng255);
                _operatingSystemName = value;
            }
        }

        public string OperatingSystemVersion
        {
            get { return _operatingSystemVersion; }
            set
            {
                TypeChecker.TextLength("OperatingSystemVersion", value, 0, MaxLng255);
                _operatingSystemVersion = value;
            }
        }

        public string NetFrameworkVersion
        {
            get { return _netFrameworkVersion; }
            set
            {
                TypeChecker.TextLength("NetFrameworkVersion", value, 0, MaxLng255);
                _netFrameworkVersion = value;
            }
        }

        public string TaldetecUserName
        {
            get { return _taldetecUserName; }
            set
            {
                // User and domain names use the tighter 100-character bound.
                TypeChecker.TextLength("TaldetecUserName", value, 0, MaxLng100);
                _taldetecUserName = value;
            }
        }

        public string WindowsUserName
        {
            get { return _windowsUserName; }
            set
            {
                TypeChecker.TextLength("WindowsUserName", value, 0, MaxLng100);
                _windowsUserName = value;
            }
        }

        public string WindowsDomainName
        {
            get { return _windowsDomainName; }
            set
            {
                TypeChecker.TextLength("WindowsDomainName", value, 0, MaxLng100);
                _windowsDomainName = value;
            }
        }

        public bool InteractiveLogon { get; set; }
        /// <summary>
        /// These setters accept any value, but ToString reads Count on all four lists, so each must
        /// stay non-null.
        /// </summary>
        public IList<MessageTextPlaceholder> MessagePlaceHolders { get; set; }
        public IList<EffectTextPlaceholder> EffectPlaceHolders { get; set; }
        public IList<StackTraceInfo> StackInfos { get; set; }
        public IList<Suggestion> Suggestions { get; set; }

        /// <summary>
        /// Every struct field is copied through a public setter, so values from the struct get the
        /// same length and enum checks as later assignments.
        /// </summary>
        public ExceptionLog(ExceptionStruct ms_)
        {
            InitInstance(ms_);
        }

        private void InitInstance(ExceptionStruct ms_)
        {
            ExceptionLogId = ms_._exceptionLogId;
            ErrorDateTime = ms_._errorDateTime;
            MessageRessourceId = ms_._msgResId;
            NetExceptionType = ms_._netExceptionType;
            TaldetecExceptionType = ms_._taldetecExceptionType;
            // Unknown category and severity ids from the struct are stored as 0 by the setters
            // rather than copied as-is.
            CategoryId = ms_._categoryId;
            SeverityId = ms_._severityId;
            ComputerName = ms_._compName;
            OperatingSystemName = ms_._osName;
            OperatingSystemVersion = ms_._osVersion;
            NetFrameworkVersion = ms_._netVersion;
            TaldetecUserName = ms_._taldetecUserName;
            WindowsUserName = ms_._winUserName;
            WindowsDomainName = ms_._winDomain;
            InteractiveLogon = ms_._interactLogon;

            // The lists start empty here, and nothing in the constructor fills them.
            Suggestions = new List<Suggestion>();
            StackInfos = new List<StackTraceInfo>();
            MessagePlaceHolders = new List<MessageTextPlaceholder>();
            EffectPlaceHolders = new List<EffectTextPlaceholder>();
        }

        public override string ToString()
        {
            // Keys are two-letter abbreviations in a fixed order. The last four entries print list
            // sizes with a # prefix, for example ep=#2 for two effect placeholders. Null strings
            // format as empty text.
            return string.Format("ci={0},cn={1},er={2},ed={3},el={4},ie={5},iu={6},il={7},mr={8},ne={9},nf={10},on={11},ov={12},si={13},wd={14},wu={15},ep=#{16},mp=#{17},si=#{18},sg=#{19}", CategoryId, ComputerName, EffectRessourceId, ErrorDateTime, ExceptionLogId, TaldetecExceptionType, TaldetecUserName, InteractiveLogon, MessageRessourceId, NetExceptionType, NetFrameworkVersion, OperatingSystemName, OperatingSystemVersion, SeverityId, WindowsDomainName, WindowsUserName, EffectPlaceHolders.Count, MessagePlaceHolders.Count, StackInfos.Count, Suggestions.Count);
        }
    }

}
