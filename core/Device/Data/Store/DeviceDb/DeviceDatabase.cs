/*
 * Opens or creates the device database file and binds the device, category, UDF, dependency and
 * raw-data DAOs, plus the inherited info DAO, to that one instance. Create passes the schema
 * definition, path, password and a version 2.8 record of type DeviceDatatype to the generic base
 * factory. During initialization the DAOs are bound before the base setup runs. The stored version
 * record is then read, and written if it is missing, and any failure in either step ends in one
 * open-failed exception.
 */
namespace Taldetec.Device.Data.Store.DeviceDb
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using Taldetec.Api.Database.AdoNet;
    using Taldetec.Api.Database.BusinessObjects;
    using Taldetec.Api.Database.Exception;
    using Taldetec.Api.Logging;

    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveDefaultConstructors",
        Justification = "This is the way I use it somewhere else.")]
    public class DeviceDatabase : Database
    {
        /// <summary>
        /// Major and minor version go into the DatabaseInfo record that Create passes on, here 2.8.
        /// </summary>
        private const int DbVersionMajor = 2;
        private const int DbVersionMinor = 8;
        private const string DbTypeName = "DeviceDatatype";

        private IDeviceDao _deviceDao = DataAccess.DeviceDao;
        private ICategoryDao _categoryDao = DataAccess.CategoryDao;
        private IUdfDao _udfDao = DataAccess.UdfDao;
        private IDependencyDao _dependencyDao = DataAccess.DependencyDao;
        private IRawDataDao _rawDataDao = DataAccess.RawDataDao;

        public IRawDataDao RawDataDao => _rawDataDao;
        public IDependencyDao DependencyDao => _dependencyDao;
        public ICategoryDao CategoryDao => _categoryDao;
        public IUdfDao UdfDao => _udfDao;
        public IDeviceDao DeviceDao => _deviceDao;

        public static new DeviceDatabase Create(string pathName_, string pw_, bool dontCreate_ = false)
        {
            // dontCreate_ is passed through unchanged, together with the info DAO used for the
            // version record.
            DeviceDatabase db = Create<DeviceDatabase>(       new DeviceDdl(), pathName_, pw_,
                                                        new DatabaseInfo(DbVersionMajor, DbVersionMinor, DbTypeName),
                                                        DataAccess.DatabaseInfoDao, dontCreate_);
            return (db);
        }

        protected override void Initialize()
        {
            // Binds every DAO to this instance before the base initialization and the info read
            // below.
            DaoSetDb();
            base.Initialize();

            Exception exc1      = null;
            DatabaseInfo dbInfo = null;
            try
            {
                dbInfo = this.DbGetDatabaseInfo();
            }
            catch (Exception exc2)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc2);
                // The read failure is kept, and because dbInfo stays null the write below is still
                // attempted.
                exc1 = exc2;
            }

            try
            {
                if (dbInfo == null)
                {
                    this.DbWriteDatabaseInfo();
                }
            }
            catch (Exception exc3)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc3);
                // Only the first failure is kept: if both read and write fail, the read error is
                // thrown.
                if (exc1 == null)
                {
                    exc1 = exc3;
                }
            }

            if (exc1 != null) // exception has to be thrown to the caller
            {
                // Example: if the read throws and the write succeeds, the open still fails with
                // the read error and a null dbInfo.
                throw new TaldetecDatabaseOpenFailedException(exc1, this.DBFileName, dbInfo);
            }
        }

        public override bool OpenConnection(out bool wasOpen_, bool doReopen_ = false)
        {
            bool ret = base.OpenConnection(out wasOpen_, doReopen_);
            // Callers always get wasOpen_ as true, whatever the base reported.
            wasOpen_ = true;
            return (ret);
        }

        private void DaoSetDb()
        {
            this.DbInfoDao.SetDb(this);
            this._deviceDao.SetDb(this);
            this._categoryDao.SetDb(this);
            this._udfDao.SetDb(this);
            this._dependencyDao.SetDb(this);
            this._rawDataDao.SetDb(this);
        }

        public bool GetConnectionStateOpen()
        {
            bool res = false;
            // Only an exact Open state counts, so Closed, Connecting, Broken and combined states
            // give false.
            if (this.Connection.State == System.Data.ConnectionState.Open)
            {
                res = true;
            }

            return res;
        }

        public string GetActualDbFileName()
        {
            return base.DBFileName;
        }
    }
}
