/*
 * Gives the security layer its permissions and login checks by reading license database files. On
 * interface initialisation it scans the project data folder and the secure program data folder for
 * .data files whose names match DatabaseNames values. It records the matches in _existLicenseList
 * and opens BasicLicense as the current database. _db holds one open SecurityDatabaseR at a time,
 * and GetAllPermissionPlugins reopens it for each license in turn, so the other queries run
 * against whichever database was opened last. Calls that use _db need a successful open first.
 */
using Taldetec.Api;
using Taldetec.Api.Database;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Security.BusinessObjects;
using Taldetec.Api.Security.Interfaces;
using Taldetec.Security.Data.StoreR.SecurityDb;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Taldetec.Security.Data.StoreR
{
    using Exception = System.Exception;
    public class SecurityDataStoreManagerR : Singleton<SecurityDataStoreManagerR>, ISingletonInit, IArchitecture, ISecurityData
    {
        #region Variables

        /// <summary>
        /// Current database; null before initialisation or after a failed one, and replaced
        /// whenever OpenSecurityDb switches to another license.
        /// </summary>
        private SecurityDatabaseR _db;
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(SecurityDataStoreManagerR));
        /// <summary>
        /// License databases found on disk, without duplicates; filled by GetInteraktiveLogin and
        /// read by SelfTest and GetAllPermissionPlugins.
        /// </summary>
        private readonly IList<DatabaseNames> _existLicenseList = new List<DatabaseNames>();

        #endregion
        #region DB password

        // Note: every single customer must have a different password
        // else the database files can be replaced by another customer
        private static readonly string DbPassword = Crypto.ActionDecrypt(Crypto.CryptoSeedR);
        #endregion

        #region Create, Init
        public SecurityDataStoreManagerR()
        {
            SelfTestErrMsg = string.Empty;
        }

        /// <summary>
        /// Has no effect: the singleton work runs only in the explicit ISingletonInit.InitInstance
        /// below, which is reached only through the interface.
        /// </summary>
        public void InitInstance()
        {
        }

        void ISingletonInit.InitInstance()
        {
            try
            {
                // The scan must come first so SelfTest and GetAllPermissionPlugins see the found
                // licenses; any exception, such as from a folder that does not exist, lands in the
                // catch.
                GetInteraktiveLogin();
                OpenSecurityDb(DatabaseNames.BasicLicense);
            }
            catch (Exception ex)
            {
                Taldetec.Api.Logging.Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), ex);
                // Leaves no database open, so SelfTest returns false afterwards.
                _db = null;
            }
        }

        private void OpenSecurityDb(DatabaseNames dbEnum_)
        {
            string dbEnumAsString = dbEnum_.ToString();
            // Reopening is skipped when the current database already reports this type name.
            if (_db != null
            && (_db.DbInfo.TypeName == dbEnumAsString))
            {
                return;
            }

            string dbFilename = dbEnumAsString + ".data";
            string dbName = DatabaseUtilities.GetDBFolderWithName(dbFilename);
            // check if database file exist
            if (!File.Exists(dbName))
            {
                // If the file is not in the project data folder, the secure folder path is used
                // without a further existence check; e.g. SpecialLicense becomes
                // SpecialLicense.data there.
                dbName = Path.Combine(DatabaseUtilities.GetDBSecureFolder(), dbFilename);
            }

            _log.InfoFormat("SecurityDataStoreManagerR.OpenSecurityDb: Db='{0}'", dbName);
            _db = SecurityDatabaseR.Create(dbName, DbPassword);
        }
        #endregion

        #region Check
        public string SelfTestErrMsg { get; private set; }

        /// <summary>
        /// Passes only when a database is open, reports itself valid, and at least one license file
        /// was found.
        /// </summary>
        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;
            bool rc = false; 
            if (_db != null)
            {
                if (_db.IsValid()
                && _existLicenseList.Count > 0)
                {
                    rc = true;
                }
            }

            Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(rc));
            return rc;
        }

        /// <summary>
        /// Rebuilds the license list from scratch and returns how many distinct licenses were
        /// found; a name present in both folders counts once because SearchDbFiles skips names
        /// already listed, so BasicLicense.data in both folders gives 1.
        /// </summary>
        public int GetInteraktiveLogin()
        {
            _existLicenseList.Clear();
            int rc;

            // for testing on development system we will search in both directorties
            // search own project data file directory
            rc = SearchDbFiles(DatabaseUtilities.GetDBFolder());

            // search in program data file directory
            rc += SearchDbFiles(DatabaseUtilities.GetDBSecureFolder());

            _log.InfoFormat("SecurityDataStoreManagerR.GetInteraktiveLogin: found={0}", rc);
            return rc;
        }

        /// <summary>
        /// Counts and records the DatabaseNames whose expected file name, GetName(true) plus .data,
        /// equals a file's ToString text ignoring case; DirectoryInfo.GetFiles throws if the folder
        /// does not exist.
        /// </summary>
        private int SearchDbFiles(string dbDir_)
        {
            int rc = 0;
            var dir = new DirectoryInfo(dbDir_);
            FileInfo[] files = dir.GetFiles("*.data");
            foreach (FileInfo file in files)
            {
                _log.InfoFormat("SecurityDataStoreManagerR.SearchDbFiles: file='{0}'", file.ToString());
                foreach (DatabaseNames dbName in EnumExtensions.GetValues<DatabaseNames>())
                {
                    // None is never matched to a file.
                    if (dbName == DatabaseNames.None)
                    {
                        continue;
                    }
                    string dbFilename = dbName.GetName(true) + ".data";
                    if (file.ToString().Equals(dbFilename, StringComparison.OrdinalIgnoreCase)
                    && !_existLicenseList.Contains(dbName))
                    {
                        rc++;
                        _existLicenseList.Add(dbName);
                    }
                }
            }

            _log.InfoFormat("SecurityDataStoreManagerR.SearchDbFiles: path='{0}', found={1}", dbDir_, rc);
            return rc;
        }

        #endregion

        #region ISecurityData

        public IList<Permission> GetAllPermissionPlugins()
        {
            // check all existing databases (licenses)
            var permResult = new List<Permission>();
            // Each license is opened before its query and its attributes are loaded while it is
            // still open, because AddPermisionAttributs reads from _db; results from all licenses
            // are appended without merging, and an empty license list gives an empty result.
            foreach (DatabaseNames dbName in _existLicenseList)
            {
                OpenSecurityDb(dbName);
                IList<Permission> permissions = _db.PermissionDao.GetAllPermissionPluginsIntern();
                AddPermisionAttributs(permissions);
                foreach (Permission per in permissions)
                {
                    permResult.Add(per);
                }
            }
            return permResult;
        }

        /// <summary>
        /// Queries only the currently open database, which after GetAllPermissionPlugins is the
        /// last license in the list.
        /// </summary>
        public IList<Permission> GetAllPermissionCommands()
        {
            IList<Permission> permissions = _db.PermissionDao.GetAllPermissionCommandsIntern();
            AddPermisionAttributs(permissions);
            return permissions;
        }

        public IList<Permission> GetSystemUserPermissions()
        {
            IList<Permission> permissions = _db.PermissionDao.GetSystemUserPermissionsIntern();
            AddPermisionAttributs(permissions);
            return permissions;
        }

        public IList<Permission> GetPermissionFromUser(string username_)
        {
            IList<Permission> permissions = _db.PermissionDao.GetPermissionFromUserIntern(username_);
            AddPermisionAttributs(permissions);
            return permissions;
        }

        public bool UserLogin(string username_, string password_)
        {
            return _db.UsersDao.CheckUserPermissions(username_, password_);
        }
        /// <summary>
        /// Runs one attribute query per permission against the current _db and appends the rows to
        /// each permission's own collection.
        /// </summary>
        private void AddPermisionAttributs(IList<Permission> permissions_)
        {
            for (int i = 0; i < permissions_.Count; i++)
            {
                IList<PermissionAttributs> permissionAttributses = _db.PermissionAttributsDao.GetPermissionAttributs(permissions_[i].PerId);
                foreach (PermissionAttributs pa in permissionAttributses)
                {
                    permissions_[i].PermissionAttributs.Add(pa);
                }
            }
        }
        #endregion

        /// <summary>
        /// Exposes the current database, which may be null or a license other than BasicLicense
        /// depending on earlier calls.
        /// </summary>
        public SecurityDatabaseR GetSecurityDatabaseR()
        {
            return _db;
        }
    }
}
