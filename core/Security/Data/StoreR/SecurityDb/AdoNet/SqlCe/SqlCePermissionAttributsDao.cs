/*
 * Loads the key/value attributes of one permission from the PermissionAttributs table and turns
 * each row into a PermissionAttributs object.
 */
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Security.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace Taldetec.Security.Data.StoreR.SecurityDb.AdoNet.SqlCe
{
  internal class SqlCePermissionAttributsDao : SqlCeBase, IPermissionAttributsDao
  {
    public IList<PermissionAttributs> GetPermissionAttributs(int perId_)
    {
      var strSelect = new StringBuilder();
      strSelect.Append("SELECT PermissionAttributs.*");
      strSelect.Append("  FROM PermissionAttributs");
      // perId_ is an int, so only digits and a sign can enter the SQL text.
      strSelect.Append(" WHERE PermissionAttributs.perId = " + perId_);

      if (MyDb != null)
      {
        DataTable dt = MyDb.GetDataTable(strSelect.ToString());
        return MakePermissionAttributs(dt);
      }
      // Returns null, not an empty list, when no database is set.
      return null;
    }

    private static IList<PermissionAttributs> MakePermissionAttributs(DataTable dt_)
    {
      var anrPermissions = new List<PermissionAttributs>();
      foreach (DataRow dr in dt_.Rows)
      {
        anrPermissions.Add(MakePermissionAttribut(dr));
      }
      return anrPermissions;
    }

    private static PermissionAttributs MakePermissionAttribut(DataRow row_)
    {
      if (row_ == null)
        return null;

      // A DBNull ID column gives an empty string, on which Int32.Parse throws FormatException; key
      // and value are kept as text, with DBNull becoming empty.
      int peaId = Int32.Parse(row_["peaID"].ToString(), CultureInfo.InvariantCulture);
      int perId = Int32.Parse(row_["perID"].ToString(), CultureInfo.InvariantCulture);
      string perKey = row_["peaKey"].ToString();
      string perValue = row_["peaValue"].ToString();
      return new PermissionAttributs(peaId, perId, perKey, perValue);
    }
  }
}
