/*
 * Contract for the permission queries: by Plugin or Command group, for the System user, and for a
 * named user.
 */
using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Security.BusinessObjects;

namespace Taldetec.Security.Data.StoreR.SecurityDb
{
  public interface IPermissionDao : IBaseDao
  {
    IList<Permission> GetAllPermissionPluginsIntern();
    IList<Permission> GetAllPermissionCommandsIntern();
    IList<Permission> GetPermissionFromUserIntern(string username);
    IList<Permission> GetSystemUserPermissionsIntern();
  }
}
