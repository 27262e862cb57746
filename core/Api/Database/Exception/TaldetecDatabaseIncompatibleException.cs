/*
 * Exception for a database whose version is incompatible. It carries the path and optional
 * DatabaseInfo of the base class and uses message text id 549.
 */
using System;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Database.Exception
{
    /// <summary>
    /// A call with only a path picks the one-argument constructor; all constructors end in the
    /// three-argument one.
    /// </summary>
    public class TaldetecDatabaseIncompatibleException : TaldetecDatabaseBaseException
    {
        #region Constructors & Initialization

        //=====================================================================
        public TaldetecDatabaseIncompatibleException(string dbPath_)
            : this(null, dbPath_, null)
        {
        } // public TaldetecDatabaseIncompatibleException(string dbPath_)

        //=====================================================================
        public TaldetecDatabaseIncompatibleException(string dbPath_, DatabaseInfo dbInfo_ = null)
            : this(null, dbPath_, dbInfo_)
        {
        } // public TaldetecDatabaseIncompatibleException(string dbPath_, dbInfo_ = null)

        //=====================================================================
        public TaldetecDatabaseIncompatibleException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)
            : base(exc_, dbPath_, dbInfo_)
        {
            // Runs after the base constructor, so this text replaces the default message.
            InitInstance();
        } // public TaldetecDatabaseIncompatibleException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_)

        //=====================================================================
        private void InitInstance()
        {
            // The default text has no {0} or {1}, so the message leaves out the path, and
            // CaptionText keeps the value set by the base constructor's call.
            var msgTxtFmt = MultiLangBase<ml>.ml_string(549, "Database version is incompatible.");
            InitInstance(msgTxtFmt, null);
        } // private void InitInstance()

        #endregion // Constructors & Initialization
    } // public class TaldetecDatabaseIncompatibleException : TaldetecDatabaseBaseException
} // namespace Taldetec.Api.Database.Exception
