/*
 * Resolves the DAO factory once, under the key ADO.NET.SqlCeServer, and forwards each DAO property
 * to it.
 */
using Taldetec.Api.Database;
using Taldetec.Settings.Data.Store.SettingsDb.AdoNet.SqlCe;

namespace Taldetec.Settings.Data.Store.SettingsDb.AdoNet
{
	internal static class DataAccess
	{
		/// <summary>
		/// This field is set when the type is initialized, and every later property read goes
		/// through this same factory.
		/// </summary>
		private static readonly DaoFactory					Factory				= TDaoFactories<SqlCeDaoSettingsFactory, DaoFactory>.GetFactory("ADO.NET.SqlCeServer");

	    public static IDatabaseInfoDao DatabaseInfoDao			{ get { return Factory.DatabaseInfoDao; } }

        public static ISettingsDao SettingsDao { get { return Factory.SettingsDao; } }


	}
}
