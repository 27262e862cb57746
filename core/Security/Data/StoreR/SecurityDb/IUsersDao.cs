/*
 * Contract for checking a user name and password against the user store.
 */
using Taldetec.Api.Database;

namespace Taldetec.Security.Data.StoreR.SecurityDb
{
    public interface IUsersDao : IBaseDao
    {
        bool CheckUserPermissions(string username_, string password_);
    }
}
