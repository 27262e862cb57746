/*
 * Reads permissions from the security database with hand-built SQL queries: by permission group
 * (Plugin or Command), for the user named System, or for a given user. Each query returns a
 * DataTable that MakePermissions turns row by row into Permission objects via MakePermission,
 * which parses every column by name. Every public method returns null when no database is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Security.BusinessObjects;

namespace Taldetec.Security.Data.StoreR.SecurityDb.AdoNet.SqlCe
{
  internal class SqlCePermissionDao : SqlCeBase, IPermissionDao
  {

    public IList<Permission> GetAllPermissionPluginsIntern()
    {
      var strSelect = new StringBuilder();
      // The join adds the group name column; MakePermission reads only Permissions columns, so
      // pegName is not copied into the result.
      strSelect.Append("SELECT [Permissions].*, PermissionGroups.pegName ");
      strSelect.Append(" FROM [Permissions]");
      strSelect.Append("   INNER JOIN PermissionGroups");
      strSelect.Append("      ON ([Permissions].pegID = PermissionGroups.pegID)");
      strSelect.Append(" WHERE (PermissionGroups.pegName = 'Plugin')");

      // MyDb is checked before the query, so a DAO without a database returns null instead of
      // throwing.
      if (MyDb != null)
      {
        DataTable dt = MyDb.GetDataTable(strSelect.ToString());
        return MakePermissions(dt);
      }
      return null;
    }

    public IList<Permission> GetAllPermissionCommandsIntern()
    {
      var strSelect = new StringBuilder();
      strSelect.Append("SELECT    [Permissions].*, ");
      strSelect.Append("          PermissionGroups.pegName ");
      strSelect.Append("  FROM    [Permissions]");
      strSelect.Append(" INNER JOIN PermissionGroups");
      strSelect.Append("   ON ([Permissions].pegID = PermissionGroups.pegID)");
      // Same shape as the plugin query, filtered on the Command group instead.
      strSelect.Append(" WHERE (PermissionGroups.pegName = 'Command')");

      if (MyDb != null)
      {
        DataTable dt = MyDb.GetDataTable(strSelect.ToString());
        return MakePermissions(dt);
      }
      return null;
    }

    /// <summary>
    /// Walks UsersRoles to Roles and RolesPermissions to Permissions; without DISTINCT, a
    /// permission granted through two roles of the user appears twice.
    /// </summary>
    public IList<Permission> GetSystemUserPermissionsIntern()
    {
      var strSelect = new StringBuilder();
      strSelect.Append("SELECT Users.usrName, [Permissions].*");
      strSelect.Append("         FROM (((UsersRoles UsersRoles");
      strSelect.Append("                        INNER JOIN Roles Roles");
      strSelect.Append("                        ON (UsersRoles.rolID = Roles.rolID))");
      strSelect.Append("                       INNER JOIN Users Users");
      strSelect.Append("                       ON (UsersRoles.usrID = Users.usrID))");
      strSelect.Append("                      INNER JOIN RolesPermissions RolesPermissions");
      strSelect.Append("                      ON (RolesPermissions.rolID = Roles.rolID))");
      strSelect.Append("                     INNER JOIN [Permissions] [Permissions]");
      strSelect.Append("                     ON (RolesPermissions.perID = [Permissions].perID)");
      strSelect.Append("               WHERE (Users.usrName = 'System')");

      if (MyDb != null)
      {
        DataTable dt = MyDb.GetDataTable(strSelect.ToString());
        return MakePermissions(dt);
      }
      return null;
    }

    public IList<Permission> GetPermissionFromUserIntern(string username_)
    {
      var strSelect = new StringBuilder();
      strSelect.Append("SELECT Users.usrName, [Permissions].*");
      strSelect.Append("         FROM (((UsersRoles UsersRoles");
      strSelect.Append("                        INNER JOIN Roles Roles");
      strSelect.Append("                        ON (UsersRoles.rolID = Roles.rolID))");
      strSelect.Append("                       INNER JOIN Users Users");
      strSelect.Append("                       ON (UsersRoles.usrID = Users.usrID))");
      strSelect.Append("                      INNER JOIN RolesPermissions RolesPermissions");
      strSelect.Append("                      ON (RolesPermissions.rolID = Roles.rolID))");
      strSelect.Append("                     INNER JOIN [Permissions] [Permissions]");
      strSelect.Append("                     ON (RolesPermissions.perID = [Permissions].perID)");
      // The name is embedded as a string literal with quotes doubled by EscapeSql; a null name
      // becomes an empty string in the concatenation, so it matches usrName = ''.
      strSelect.Append("               WHERE (Users.usrName = '" + EscapeSql(username_) + "')");

      if (MyDb != null)
      {
        DataTable dt = MyDb.GetDataTable(strSelect.ToString());
        return MakePermissions(dt);
      }
      return null;
    }

    #region private function
    /// <summary>
    /// Doubles each single quote so the value stays inside its literal, e.g. O'Neil becomes
    /// O''Neil; null stays null.
    /// </summary>
    private static string EscapeSql(string value_)
    {
      return value_ == null ? null : value_.Replace("'", "''");
    }

    private static IList<Permission> MakePermissions(DataTable dt_)
    {
      var anrPermissions = new List<Permission>();
      foreach (DataRow dr in dt_.Rows)
      {
          anrPermissions.Add(MakePermission(dr));
        
      }
      return anrPermissions;
    }

    /// <summary>
    /// The DataRow indexer throws ArgumentException for a column that is not in the table; DBNull
    /// turns into an empty string.
    /// </summary>
    private static string GetRowAsString(DataRow row_, string key_)
    {
      object nonDefValue = row_[key_];
      string retString = nonDefValue.ToString();
      return retString;
    }

    private static Permission MakePermission(DataRow row_)
    {
      if (row_ == null)
        return null;

      string nonDefString = GetRowAsString(row_, "perID");
      // Int32.Parse throws FormatException on empty text, so a NULL in any integer column aborts
      // the whole list.
      int perId = Int32.Parse(nonDefString, CultureInfo.InvariantCulture);

      nonDefString = GetRowAsString(row_, "pegID");
      int pegId = Int32.Parse(nonDefString, CultureInfo.InvariantCulture);
      string perName = GetRowAsString(row_, "perName");
      string perDescription = GetRowAsString(row_, "perDescription");
      
      nonDefString = GetRowAsString(row_, "perObsolete");
      // Empty or whitespace means false; otherwise Boolean.Parse accepts True or False in any case
      // and throws on other text.
      bool perObsolete = !string.IsNullOrWhiteSpace(nonDefString) && Boolean.Parse(nonDefString);

      nonDefString = GetRowAsString(row_, "perState");
      int perState = Int32.Parse(nonDefString, CultureInfo.InvariantCulture);
      nonDefString = GetRowAsString(row_, "perMajor");
      int perMajor = Int32.Parse(nonDefString, CultureInfo.InvariantCulture);
      nonDefString = GetRowAsString(row_, "perMinor");
      int perMinor = Int32.Parse(nonDefString, CultureInfo.InvariantCulture);
      // Column names must match the table schema exactly as written, including perRevison.
      nonDefString = GetRowAsString(row_, "perRevison");
      int perRevison = Int32.Parse(nonDefString, CultureInfo.InvariantCulture);
      nonDefString = GetRowAsString(row_, "perTimeLimited");
      bool perTimeLimited = !string.IsNullOrWhiteSpace(nonDefString) && Boolean.Parse(nonDefString);
      DateTime perStartDate = DatabaseUtilities.CheckDate(row_["perStartDate"]);
      nonDefString = GetRowAsString(row_, "perDuration");
      int perDuration = Int32.Parse(nonDefString, CultureInfo.InvariantCulture);
      
      // Arguments are positional, so their order must follow the Permission constructor.
      return new Permission(perId, pegId, perName, perDescription, perObsolete,
                            perState, perMajor, perMinor, perRevison, perTimeLimited, perStartDate, perDuration);
    }
    #endregion
  }
}
