/*
 * Each property read builds a new DAO object. A caller that needs a DAO bound to one database must
 * therefore keep the instance it received.
 */
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Settings.Data.Store.SettingsDb.AdoNet.SqlCe
{
	internal class SqlCeDaoSettingsFactory : DaoFactory
	{
        public override Api.Database.IDatabaseInfoDao DatabaseInfoDao
        {
            get { return new SqlCeDatabaseInfoDao(); }
        }

	    public override ISettingsDao SettingsDao
	    {
	        get { return new SqlCeSettingsDao(); }
	    }
	}
}
