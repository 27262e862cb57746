/*
 * Declares the set of DAOs a security database backend must supply; SqlCeDaoSecurityFactory
 * implements it and DataAccess hands its DAOs out.
 */
using Taldetec.Api.Database;

namespace Taldetec.Security.Data.StoreR.SecurityDb
{
    internal abstract class DaoFactory
    {
        #region Stuff

        // Daos
        public abstract IUsersDao UsersDao { get; }
        public abstract IDatabaseInfoDao DatabaseInfoDao { get; }
        public abstract IPermissionDao PermissionDao { get; }
        public abstract IPermissionAttributsDao PermissionAttributsDao { get; }
        public abstract IRoleDao RolesDao { get; }
        #endregion
    }
}
