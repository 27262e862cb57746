/*
 * Permissions for all commands, for a user with a password, or for the system user, plus component
 * loading from storePath_ and the login name and type.
 */
namespace Taldetec.Api.Security.Interfaces {
  using System.Collections.Generic;

  using BusinessObjects;

  public interface ISecurity {
    void LoadComponents(string storePath_);
    IList<Permission> IdentifyAllCommandPermissions();
    IList<Permission> IdentifyUserPermissions(string userName_, string password_);
    IList<Permission> IdentifySystemUserPermissions();
    string IdentifyLoginUserName();
    int IdentifyInteractiveLoginType();
  }
}
