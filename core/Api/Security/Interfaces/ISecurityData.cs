/*
 * Security data access: the interactive login setting, the permissions of plugins, commands, the
 * system user or a named user, and a bool user login check.
 */
namespace Taldetec.Api.Security.Interfaces {
  using System.Collections.Generic;

  using BusinessObjects;

  public interface ISecurityData {
    int GetInteraktiveLogin();
    IList<Permission> GetAllPermissionPlugins();
    IList<Permission> GetAllPermissionCommands();
    IList<Permission> GetSystemUserPermissions();
    IList<Permission> GetPermissionFromUser(string username);
    bool UserLogin(string username, string password);
  }
}
