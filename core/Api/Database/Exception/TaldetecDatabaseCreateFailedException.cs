/*
 * Exception for a failed database creation. It keeps the path and optional DatabaseInfo handling
 * of the base class and swaps in message text id 545.
 */
using System;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Database.Exception
{
    /// <summary>
    /// A call with only a path picks the one-argument constructor; every constructor ends in the
    /// three-argument one.
    /// </summary>
    public class TaldetecDatabaseCreateFailedException : TaldetecDatabaseBaseException
    {
        #region Constructors & Initialization

        //=====================================================================
        public TaldetecDatabaseCreateFailedException(string dbPath_)
            : this(null, dbPath_, null)
        {
        } // public TaldetecDatabaseCreateFailedException(string dbPath_)

        //=====================================================================
        public TaldetecDatabaseCreateFailedException(string dbPath_, DatabaseInfo dbInfo_ = null)
            : this(null, dbPath_, dbInfo_)
        {
        } // public TaldetecDatabaseCreateFailedException(string dbPath_, dbInfo_ = null)

        //=====================================================================
        public TaldetecDatabaseCreateFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)
            : base(exc_, dbPath_, dbInfo_)
        {
            // Runs after the base constructor has built the default message, so this call replaces
            // the message and caption.
            InitInstance();
        } // public TaldetecDatabaseCreateFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_)

        //=====================================================================
        private void InitInstance()
        {
            // With the default text, the message is "Error creating database", a line break, two
            // spaces and the path, and the caption is "Error creating database".
            var msgTxtFmt = MultiLangBase<ml>.ml_string(545, "Error creating database{1}  {0}");
            InitInstance(msgTxtFmt, null);
        } // private void InitInstance()

        #endregion // Constructors & Initialization
    } // public class TaldetecDatabaseCreateFailedException : TaldetecDatabaseBaseException
} // namespace Taldetec.Api.Database.Exception
