/*
 * Abstract source of the two DAOs the settings database needs: one for database metadata and one
 * for settings rows.
 */
using Taldetec.Api.Database;

namespace Taldetec.Settings.Data.Store.SettingsDb.AdoNet
{
	internal abstract class DaoFactory
	{
		public abstract IDatabaseInfoDao DatabaseInfoDao { get; }

        public abstract ISettingsDao SettingsDao { get; }

    }
}
