/*
 * Checks a login by encrypting the given password with Crypto.ActionEncrypt and looking up a Users
 * row that has both the name and the encrypted password.
 */
using System.Text;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Security.Data.StoreR.SecurityDb.AdoNet.SqlCe
{
  internal class SqlCeUsersDao : SqlCeBase, IUsersDao
  {
    public bool CheckUserPermissions(string username_, string password_)
    {
      // A null name, a null password or a null encryption result all give false without querying.
      if (username_ == null)
        return false;
      if (password_ == null)
        return false;

      string encrpw = Crypto.ActionEncrypt(password_);
      if (encrpw == null)
        return false;

      var strSelect = new StringBuilder();
      strSelect.Append("SELECT usrName, usrPassword ");
      strSelect.Append(" FROM Users ");
      strSelect.Append(" WHERE (usrName = '" + username_.Replace("'", "''") + "')");
      strSelect.Append(" AND (usrPassword = '" + encrpw.Replace("'", "''") + "')");

      var row = MyDb.GetDataRow(strSelect.ToString());
      if (row == null)
      return false;

      // The stored value must equal the encrypted text exactly, compared ordinally.
      string dbPw = row["usrPassword"].ToString();
      return dbPw == encrpw.ToString();
    }
  }
}
