/*
 * Asks code access security whether the caller may read or write a named registry key by demanding
 * a freshly built RegistryPermission and reporting a SecurityException as false. CanWriteKey and
 * CanReadKey fix the access level and route through HavePermissionsOnKey.
 */
using System.Security;
using System.Security.Permissions;

namespace Taldetec.Api.Extensions
{
    /// <summary>
    /// Registry Extensions
    /// </summary>
    public static class RegistryExtensions
    {
        #region Read, Write and Other Permissions

        /// <summary>
        /// The receiver is never consulted; only accessLevel_ and key_ shape the demand, so any
        /// RegistryPermission instance gives the same answer.
        /// </summary>
        public static bool HavePermissionsOnKey(this RegistryPermission reg_, RegistryPermissionAccess accessLevel_, string key_)
        {
            try
            {
                RegistryPermission perm = new RegistryPermission(accessLevel_, key_);
                perm.Demand();
                return true;
            }
            catch (SecurityException)
            {
                return false;
            }
        }

        public static bool CanWriteKey(this  RegistryPermission reg_, string key_)
        {
            return reg_.HavePermissionsOnKey(RegistryPermissionAccess.Write, key_);
        }

        public static bool CanReadKey(this  RegistryPermission reg_, string key_)
        {
            return reg_.HavePermissionsOnKey(RegistryPermissionAccess.Read, key_);
        }

        #endregion Read, Write and Other Permissions

    }
}
