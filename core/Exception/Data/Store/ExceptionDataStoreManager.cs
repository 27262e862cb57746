using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Taldetec.Api;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Exception.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;

using Taldetec.Exception.Data.Store.ExceptionDb;

namespace Taldetec.Exception.Data.Store
{
    /// <summary>
    /// Manager for the database access of the exception log.
    /// </summary>
    public class ExceptionDataStoreManager : Singleton<ExceptionDataStoreManager>, ISingletonInit, IArchitecture, IExceptionData
    {
        private static string _dBpassword = Crypto.ActionDecrypt("");
        
        private string _dbPath = DatabaseUtilities.GetDBFaultFolderWithName(@"Exception.data"); // full path and the name of the data base

        // Singleton pattern protects the database against instanciating it multiple time.
        // The database is not stateless.
        private ExceptionDatabase _db;

        /// <summary>
        /// Database that provides the exception handling data base access
        /// </summary>
        public ExceptionDatabase Db
        {
            get
            {
                if (_db == null || !File.Exists(_dbPath))                
                {
                    _db = CreateNewExceptionDb();
                }

                return _db;
            }
        }

        /// <summary>
        /// Creates the manager.
        /// </summary>
        public ExceptionDataStoreManager()
        {
            SelfTestErrMsg = string.Empty;
        }
        #region IAppInit Members

        /// <summary>
        /// This method is called when the Singleton instance had been successfully created.
        /// Nothing is done here.
        /// </summary>        
        public void InitInstance()
        {
        }

        #endregion

        #region ISingleInit Members

        void ISingletonInit.InitInstance()
        {
            try
            {
                OpenConnection();
                CloseConnection();
            }
            catch (System.Exception)
            {
                _db = null;
            }
        }

        #endregion

        #region IAppArchitecture Members

        /// <summary>
        /// Error message of the last self-test
        /// </summary>
        public string SelfTestErrMsg { get; private set; }

        /// <summary>
        /// Self-test: passes when the database is available.
        /// </summary>
        /// <returns>self-test passed?</returns>
        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;

            bool retVal = _db != null;

            // write to log
            Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), Tracker.ResultAsText(retVal), string.Empty);

            return retVal;
        }

        #endregion

        #region Taldetec.Api.Exception.Interfaces.IException Members

        /// <summary>
        /// Save the exceptionLogInfos to database
        /// </summary>
        /// <param name="exceptionLog_"></param>
        public void Save(ExceptionLog exceptionLog_)
        {
            if (exceptionLog_ == null)
            {
                throw new ArgumentNullException("exceptionLog_");
            }

            try
            {
                OpenConnection();

                int maxec = _db.ExceptionLogDao.GetMaxExceptionEntries;
                int maxds = _db.MaxExceptionEntries;

                if( maxec != maxds && maxec < maxds)
                {
                    _db.ExceptionLogDao.InsertExceptionLogAll(exceptionLog_);
                }
                else
                {
                    // close the database and copy it and delete it in the application folder
                    CloseConnection();
                    CopyDeleteExceptionDb();

                    // new create a db and save the exceptionInfo
                    _db = CreateNewExceptionDb();
                    _db.ExceptionLogDao.InsertExceptionLogAll(exceptionLog_);
                }

            }
            catch (System.Exception ex)
            {
                // write in log 
                Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), ex);

                // anschliessend bereit stellen
                throw new Taldetec.Api.Database.Exception.TaldetecDatabaseSaveFailedException(ex, "ExceptionDataStoreManager", "Save");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Get the saved ExceptionLogInfos in the database.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<ExceptionLog> GetAllExceptionLogInfos()
        {
            OpenConnection();

            IList<ExceptionLog> goInfos = _db.ExceptionLogDao.AllExceptionInfos;

            CloseConnection ();

            return goInfos;
        }

        /// <summary>
        /// Get the saved ExceptionLog in the database via the Id.
        /// </summary>
        /// <returns></returns>
        public ExceptionLog GetById(int excLogId_)
        {
            OpenConnection();

            ExceptionLog goInfo = _db.ExceptionLogDao.GetExceptionLogById(excLogId_);

            CloseConnection();

            return goInfo;
        }

        #endregion

        #region Private Methods
        private void OpenConnection()
        {
            try
            {
                // Am Anfang oder wenn sie nicht vorhanden ist, dann erstellen
                if (_db == null || !File.Exists(_dbPath))
                {
                    _db = CreateNewExceptionDb();
                }

                if (_db != null)
                {
                    _db.OpenConnection(false); 
                }

            }
            catch 
            {
                _db = null;
                try
                {
                    if (File.Exists(_dbPath))
                    {
                        File.Delete(_dbPath);
                    }

                }
                catch 
                {
                     // ignored
                }
            }
        }

        private void CloseConnection()
        {
            if (_db != null)
            {
                _db.CloseConnection();
            }
        }

        private ExceptionDatabase CreateNewExceptionDb()
        {
            return ExceptionDatabase.Create(_dbPath, _dBpassword);
        }

        private void CopyDeleteExceptionDb()
        {
            string oldFaultDbPath = _dbPath;
            var endung = Taldetec.Api.Database.DatabaseUtilities.DatumUhrzeit();

            string dirFaultDbPath = DatabaseUtilities.GetDBFaultFolderWithName (@"Exception" + endung, ".data");

            // move the file into the fault folder
            Utils.FileMove(oldFaultDbPath, dirFaultDbPath, false);
        }

        #endregion
    }
}
