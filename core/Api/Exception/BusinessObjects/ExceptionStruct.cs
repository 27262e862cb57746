namespace Taldetec.Api.Exception.BusinessObjects
{
    using System;

    /// <summary>
    /// The values of one exception log record, handed to the ExceptionLog constructor by the
    /// exception collector (a new record) and by the exception database (a stored record).
    /// </summary>
    public struct ExceptionStruct
    {
        public int _exceptionLogId;
        public DateTime _errorDateTime;
        public string _msgResId;
        public string _effectResId;
        public string _netExceptionType;
        public string _taldetecExceptionType;
        public int _categoryId;
        public int _severityId;
        public string _compName;
        public string _osName;
        public string _osVersion;
        public string _netVersion;
        public string _taldetecUserName;
        public string _winUserName;
        public string _winDomain;
        public bool _interactLogon;
    }
}
