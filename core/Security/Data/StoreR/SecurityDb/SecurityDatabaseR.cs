/*
 * Defines the license database names and the SecurityDatabaseR database class built on the shared
 * ADO.NET Database base. Create opens a file in exclusive mode with an optional password and
 * version 1.0 database info. Initialize binds the info DAO and the four security DAOs to the
 * instance so their queries run against it. The DAOs are taken from DataAccess once per instance
 * in field initialisers and exposed read-only. Table creation and upgrade do no work in this
 * class.
 */
using Taldetec.Api;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using System;

namespace Taldetec.Security.Data.StoreR.SecurityDb
{
    /// <summary>
    /// Each value except None is the base name of a .data license file that
    /// SecurityDataStoreManagerR searches for and opens.
    /// </summary>
    public enum DatabaseNames
    {
        None,
        BasicLicense,
        SpecialLicense,
        UserManagement,
        AddOnLicense
    }

    public class SecurityDatabaseR : Taldetec.Api.Database.AdoNet.Database
    {
        /// <summary>
        /// Version written into the DatabaseInfo passed by Create.
        /// </summary>
        public const int DbVersionMajor = 1;
        public const int DbVersionMinor = 0;

        #region inner objects
        /////////////////////////////////////////////////////////////////////
        // we must initialize these Dao here, because there are private
        // variables; if this is not done here a new create is done
        /////////////////////////////////////////////////////////////////////
        private readonly IUsersDao _usersDao = DataAccess.GetUsersDao;
        /// <summary>
        /// Each field holds this instance's own DAO, taken from DataAccess once and later bound in
        /// Initialize.
        /// </summary>
        private readonly IPermissionDao _permissionDao = DataAccess.PermissionDao;
        private readonly IPermissionAttributsDao _permissionAttributsDao = DataAccess.PermissionAttributsDao;
        private readonly IRoleDao _roleDao = DataAccess.RolesDao;

        public IUsersDao UsersDao
        {
            get
            {
                return _usersDao;
            }
        }
        public IPermissionDao PermissionDao
        {
            get
            {
                return _permissionDao;
            }
        }
        public IPermissionAttributsDao PermissionAttributsDao
        {
            get
            {
                return _permissionAttributsDao;
            }
        }
        public IRoleDao RolesDao
        {
            get
            {
                return _roleDao;
            }
        }
        #endregion

        #region Create

        public SecurityDatabaseR()
        {
            // Chooses the message-then-exit handling for a database in the wrong format; the text
            // below is its dialog format.
            WrongFormatAction = EWrongFormatAction.MsgAndExitApp;

            // text for error dialog, which is displayed in case of wrong database format
            string text = MultiLangBase<ml>.ml_string(140, "Error during application initialisation.");
            // The {0} markers are left in place as separators for whatever formats
            // WrongFormatDlgTextFmt.
            text += "{0}";
            text += MultiLangBase<ml>.ml_string(148, "If this happens repeatedly please run a repair-installation or contact technical support!");
            text += "{0}{0}";
            text += MultiLangBase<ml>.ml_string(149, "The application must exit now.");
            WrongFormatDlgTextFmt = text;
        }

        /// <summary>
        /// Opens without a password; dontCreate_ defaults to true and is passed on unchanged.
        /// </summary>
        public static SecurityDatabaseR Create(string pathName_, bool dontCreate_ = true)
        {
            return Create(pathName_, null, dontCreate_);
        }

        public static SecurityDatabaseR Create(string pathName_, string pw_, bool dontCreate_ = true)
        {
            // The same DatabaseInfo values, named BasicLicense, are passed whatever file pathName_
            // names; DataAccess.DatabaseInfoDao supplies the info DAO.
            return Create<SecurityDatabaseR>(null, pathName_, pw_, EOpenMode.Exclusive,
                                            new DatabaseInfo(DbVersionMajor, DbVersionMinor, "BasicLicense", DateTime.Now, "BasicLicense"),
                                            DataAccess.DatabaseInfoDao,
                                            dontCreate_);
        }

        protected override void Initialize()
        {
            // Every DAO must be bound here, since the queries in the DAO classes run against the
            // database they were given.
            DbInfoDao.SetDb(this);
            _usersDao.SetDb(this);
            _permissionDao.SetDb(this);
            _permissionAttributsDao.SetDb(this);
            _roleDao.SetDb(this);
        }

        //*******************************************************************************
        // create all tables
        // return true: ok
        //*******************************************************************************
        public override bool CreateTables()
        {
            // Reports success without creating any table, so no schema is built here.
            return true;
        }

        public override bool UpgradeTables(bool createMissingTables_ = false)
        {
            // Always reports that no upgrade took place, whatever createMissingTables_ is.
            return false;
        }

        #endregion
    }
}
