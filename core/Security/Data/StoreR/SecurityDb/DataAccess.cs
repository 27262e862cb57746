/*
 * Static entry point that hands out the security DAOs from one factory chosen by backend key.
 */
using Taldetec.Api.Database;
using Taldetec.Security.Data.StoreR.SecurityDb.AdoNet.SqlCe;

namespace Taldetec.Security.Data.StoreR.SecurityDb
{
    internal static class DataAccess
    {
        /// <summary>
        /// Resolved once, when DataAccess is first used; each property below reads through it, so
        /// with SqlCeDaoSecurityFactory every read returns a new DAO.
        /// </summary>
        private static readonly DaoFactory Factory = TDaoFactories<SqlCeDaoSecurityFactory, DaoFactory>.GetFactory("ADO.NET.SqlCeServer");

        public static IUsersDao GetUsersDao
        {
            get
            {
                return Factory.UsersDao;
            }
        }
        public static IDatabaseInfoDao DatabaseInfoDao
        {
            get
            {
                return Factory.DatabaseInfoDao;
            }
        }
        public static IPermissionDao PermissionDao
        {
            get
            {
                return Factory.PermissionDao;
            }
        }

        public static IPermissionAttributsDao PermissionAttributsDao
        {
            get
            {
                return Factory.PermissionAttributsDao;
            }
        }
        public static IRoleDao RolesDao
        {
            get
            {
                return Factory.RolesDao;
            }
        }
    }
}
