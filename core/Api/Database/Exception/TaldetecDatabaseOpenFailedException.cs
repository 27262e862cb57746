/*
 * Exception for a database that could not be opened. It carries the path and optional DatabaseInfo
 * of the base class and uses message text id 522.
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
    public class TaldetecDatabaseOpenFailedException : TaldetecDatabaseBaseException
    {
        #region Constructors & Initialization

        //=====================================================================
        public TaldetecDatabaseOpenFailedException(string dbPath_)
            : this(null, dbPath_, null)
        {
        } // public TaldetecDatabaseOpenFailedException(string dbPath_)

        //=====================================================================
        public TaldetecDatabaseOpenFailedException(string dbPath_, DatabaseInfo dbInfo_ = null)
            : this(null, dbPath_, dbInfo_)
        {
        } // public TaldetecDatabaseOpenFailedException(string dbPath_, dbInfo_ = null)

        //=====================================================================
        public TaldetecDatabaseOpenFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)
            : base(exc_, dbPath_, dbInfo_)
        {
            // Runs after the base constructor has built its default message, so the open-failure
            // text replaces it.
            InitInstance();
        } // public TaldetecDatabaseOpenFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_)

        //=====================================================================
        private void InitInstance()
        {
            // With the default text, the message is "Failed to open the database", a line break,
            // two spaces and the path, and the caption is the part before the break.
            var msgTxtFmt = MultiLangBase<ml>.ml_string(522, "Failed to open the database{1}  {0}");
            InitInstance(msgTxtFmt, null);
        } // private void InitInstance()

        #endregion // Constructors & Initialization
    } // public class TaldetecDatabaseOpenFailedException : TaldetecDatabaseBaseException
} // namespace Taldetec.Api.Database.Exception
