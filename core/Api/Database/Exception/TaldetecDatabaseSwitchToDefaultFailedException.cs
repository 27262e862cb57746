/*
 * Exception for a failed switch to another database. It carries the path and optional DatabaseInfo
 * of the base class and uses message text id 528.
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
    public class TaldetecDatabaseSwitchToDefaultFailedException : TaldetecDatabaseBaseException
    {
        #region Constructors & Initialization

        //=====================================================================
        public TaldetecDatabaseSwitchToDefaultFailedException(string dbPath_)
            : this(null, dbPath_, null)
        {
        } // public TaldetecDatabaseSwitchToDefaultFailedException(string dbPath_)

        //=====================================================================
        public TaldetecDatabaseSwitchToDefaultFailedException(string dbPath_, DatabaseInfo dbInfo_ = null)
            : this(null, dbPath_, dbInfo_)
        {
        } // public TaldetecDatabaseSwitchToDefaultFailedException(string dbPath_, dbInfo_ = null)

        //=====================================================================
        public TaldetecDatabaseSwitchToDefaultFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)
            : base(exc_, dbPath_, dbInfo_)
        {
            // Runs after the base constructor has built the default message, so this call replaces
            // both the message and the caption.
            InitInstance();
        } // public TaldetecDatabaseSwitchToDefaultFailedException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_)

        //=====================================================================
        private void InitInstance()
        {
            // With the default text, the message is "Error changing the database", a line break,
            // two spaces and the path, and the caption is "Error changing the database".
            var msgTxtFmt = MultiLangBase<ml>.ml_string(528, "Error changing the database{1}  {0}");
            InitInstance(msgTxtFmt, null);
        } // private void InitInstance()

        #endregion // Constructors & Initialization
    } // public class TaldetecDatabaseSwitchToDefaultFailedException : TaldetecDatabaseBaseException
} // namespace Taldetec.Api.Database.Exception
