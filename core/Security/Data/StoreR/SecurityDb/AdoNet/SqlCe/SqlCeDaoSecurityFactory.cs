/*
 * Supplies the concrete data access objects for the security database behind the abstract
 * DaoFactory.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Security.Data.StoreR.SecurityDb.AdoNet.SqlCe
{
    internal class SqlCeDaoSecurityFactory : DaoFactory
    {
        /// <summary>
        /// Each getter below builds a new instance on every read, so a caller wanting one shared
        /// DAO, as SecurityDatabaseR does, must read once and keep the result.
        /// </summary>
        public override IUsersDao UsersDao
        {
            get
            {
                return new SqlCeUsersDao();
            }
        }
        public override IDatabaseInfoDao DatabaseInfoDao
        {
            get
            {
                return new SqlCeDatabaseInfoDao();
            }
        }
        public override IPermissionDao PermissionDao
        {
            get
            {
                return new SqlCePermissionDao();
            }
        }
        public override IPermissionAttributsDao PermissionAttributsDao
        {
            get
            {
                return new SqlCePermissionAttributsDao();
            }
        }
        public override IRoleDao RolesDao
        {
            get
            {
                return new SqlCeRoleDao();
            }
        }
    }
}
