/*
 * Defines the exception log database: its version and type record, its table schema through
 * ExceptionDdl, and the DAOs it binds to itself. Create builds an instance through the base
 * class's generic Create, and Initialize then hands this instance to each DAO before the base
 * initialization runs. ExceptionDataStoreManager uses ExceptionLogDao and MaxExceptionEntries to
 * store entries and to decide when to start a new file.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Database.BusinessObjects;

namespace Taldetec.Exception.Data.Store.ExceptionDb
{
    public class ExceptionDatabase : global::Taldetec.Api.Database.AdoNet.Database
    {

        #region Public constants
        /// <summary>
        /// Major version of database
        /// </summary>
        public const int DbVersionMajor = 1;
        /// <summary>
        /// Minor version of database
        /// </summary>
        public const int DbVersionMinor = 0;

        /// <summary>
        /// Type of the database
        /// </summary>
        public const string DbTypeName = "Exceptiontype";

        /// <summary>
        /// Upper entry count per database file. ExceptionDataStoreManager.Save inserts while
        /// ExceptionLogDao.GetMaxExceptionEntries stays below it: at 49 it inserts, and at 50 it
        /// moves the file away and writes into a fresh one.
        /// </summary>
        public const int CMaxExceptionEntries = 50;

        #endregion

        #region Public properties

        public IExceptionLogDao ExceptionLogDao
        {
            get { return _exceptionLogDao; }
        }

        public int MaxExceptionEntries
        {
            get
            {
                return CMaxExceptionEntries;
            }
        }

        public string DbName
        {
            get{return _dbName;}
        }
        #endregion

        #region protected fields

        protected IExceptionLogDao _exceptionLogDao = DataAccess.ExceptioLogDao;
        protected ISuggestionDao _suggestionDao = DataAccess.SuggestionDao;
        protected IStackTraceInfoDao _stackTraceInfoDao = DataAccess.StackTraceInfoDao;
        protected IMessageTextPlaceholderDao _messageTextDao = DataAccess.MessageTextDao;
        protected IEffectTextPlaceholderDao _effectMessageTextDao = DataAccess.EffectMessageTextDao;

        protected string _dbName = "Exception_";

        #endregion

        #region Constructor
        public ExceptionDatabase()
        {
            WrongFormatAction = EWrongFormatAction.ResetDb;
        }
        #endregion

        #region Create

        public new static ExceptionDatabase Create(string pathName_, string pw_)
        {
            // Passes version 1.0 and the type name as the DatabaseInfo record, and casts the base
            // result back to ExceptionDatabase.
            return (ExceptionDatabase)Create<ExceptionDatabase>(new ExceptionDdl(), pathName_, pw_, new DatabaseInfo(DbVersionMajor, DbVersionMinor, DbTypeName), DataAccess.DatabaseInfoDao, false);
        }
        #endregion

        protected override void Initialize()
        {
            // Binds the DAOs first, so they already refer to this database when base.Initialize
            // runs.
            DaoSetDb();
            base.Initialize();
        }

        public void DeleteCompleteDB()
        {
            // Delete Complete db
            ExceptionLogDao.DeleteCompleteDbInfos ();
        }

        private void DaoSetDb()
        {
            DbInfoDao.SetDb(this);
            ExceptionLogDao.SetDb(this);
            _suggestionDao.SetDb(this);
            _stackTraceInfoDao.SetDb(this);
            _messageTextDao.SetDb(this);
            _effectMessageTextDao.SetDb(this);
        }


     }
}
