/*
 * Reads all rows of the Roles table and maps each to a Role with ID, name and description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Security.BusinessObjects;

namespace Taldetec.Security.Data.StoreR.SecurityDb.AdoNet.SqlCe
{
  internal class SqlCeRoleDao : SqlCeBase, IRoleDao
  {
    #region Stuff
    public IList<Role> GetRoles()
    {
        var strSelect = new StringBuilder();
        strSelect.Append("SELECT * ");
        strSelect.Append("  FROM Roles");

        // MyDb is used without the null check the other DAOs make, so the database must be set
        // first.
        DataTable dt = MyDb.GetDataTable(strSelect.ToString());
        return MakeRoles(dt);
    }

    private static IList<Role> MakeRoles(DataTable dt_)
    {
      IList<Role> anrRoles = new List<Role>();
      foreach (DataRow dr in dt_.Rows)
      {
        anrRoles.Add(MakeRole(dr));
      }
      return anrRoles;
    }

    private static Role MakeRole(DataRow row_)
    {
      if (row_ == null)
        return null;

      // rolID must parse as an integer; a NULL there throws FormatException, while a NULL name or
      // description becomes empty.
      int rolId = Int32.Parse(row_["rolID"].ToString(), CultureInfo.InvariantCulture);
      string rolName = row_["rolName"].ToString();
      string rolDescription = row_["rolDescription"].ToString();
        
      return new Role(rolId, rolName, rolDescription);
    }
    #endregion
  }
}
