/*
 * Exception for a failed database removal. It reuses the base class's path and DatabaseInfo
 * handling with message text id 544.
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
    public class TaldetecDatabaseDeleteFailedException : TaldetecDatabaseBaseException
    {
        #region Constructors & Initialization

        //=====================================================================
        public TaldetecDatabaseDeleteFailedException(string dbPath_)
            : this(null, dbPath_, null)
        {
        } // public TaldetecDatabaseDeleteFailedException(string dbPath_)

        //=====================================================================
        public TaldetecDatabaseDeleteFailedException(string dbPath_, DatabaseInfo dbInfo_ = null)
            : this(null, dbPath_, dbInfo_)
        {
        } // public TaldetecDatabaseDeleteFailedException(string dbPath_, dbInfo_ = null)

        //=====================================================================
        public TaldetecDatabaseDeleteFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)
            : base(exc_, dbPath_, dbInfo_)
        {
            // Runs after the base constructor has built its default message, so the removal text
            // replaces it.
            InitInstance();
        } // public TaldetecDatabaseDeleteFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_)

        //=====================================================================
        private void InitInstance()
        {
            // With the default text, the message is "Error removing database", a line break, two
            // spaces and the path, and the caption is "Error removing database".
            var msgTxtFmt = MultiLangBase<ml>.ml_string(544, "Error removing database{1}  {0}");
            InitInstance(msgTxtFmt, null);
        } // private void InitInstance()

        #endregion // Constructors & Initialization
    } // public class TaldetecDatabaseDeleteFailedException : TaldetecDatabaseBaseException
} // namespace Taldetec.Api.Database.Exception
