/*
 * Exception for a database of the wrong type. It carries the path and optional DatabaseInfo of the
 * base class and uses message text id 548.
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
    public class TaldetecDatabaseWrongTypeException : TaldetecDatabaseBaseException
    {
        #region Constructors & Initialization

        //=====================================================================
        public TaldetecDatabaseWrongTypeException(string dbPath_)
            : this(null, dbPath_, null)
        {
        } // public TaldetecDatabaseWrongTypeException(string dbPath_)

        //=====================================================================
        public TaldetecDatabaseWrongTypeException(string dbPath_, DatabaseInfo dbInfo_ = null)
            : this(null, dbPath_, dbInfo_)
        {
        } // public TaldetecDatabaseWrongTypeException(string dbPath_, dbInfo_ = null)

        //=====================================================================
        public TaldetecDatabaseWrongTypeException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_ = null)
            : base(exc_, dbPath_, dbInfo_)
        {
            // Runs after the base constructor, so this text replaces the default message.
            InitInstance();
        } // public TaldetecDatabaseWrongTypeException(System.Exception exc_, string dbPath_, DatabaseInfo dbInfo_)

        //=====================================================================
        private void InitInstance()
        {
            // The default text has no {0} or {1}, so the path is left out of the message, and the
            // caption stays as the base constructor's call set it.
            var msgTxtFmt = MultiLangBase<ml>.ml_string(548, "Database is of wrong type.");
            InitInstance(msgTxtFmt, null);
        } // private void InitInstance()

        #endregion // Constructors & Initialization
    } // public class TaldetecDatabaseWrongTypeException : TaldetecDatabaseBaseException
} // namespace Taldetec.Api.Database.Exception
