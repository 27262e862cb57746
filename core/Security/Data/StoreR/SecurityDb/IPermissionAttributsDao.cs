/*
 * Contract for loading the attributes stored for one permission ID.
 */
using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Security.BusinessObjects;

namespace Taldetec.Security.Data.StoreR.SecurityDb
{
  public interface IPermissionAttributsDao : IBaseDao
  {
    IList<PermissionAttributs> GetPermissionAttributs(int perId_);
  }
}
