/*
 * Contract for reading, writing and clearing rows of the settings table, including the single
 * language entry. SqlCeSettingsDao implements it.
 */
using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Settings.BusinessObjects;

namespace Taldetec.Settings.Data.Store.SettingsDb.AdoNet
{
	public interface ISettingsDao : IBaseDao
	{
		int Save(ProgramSettingsDb settings);
		IList<ProgramSettingsDb> GetSettings();
        int Delete();
        string GetLanguage ();
        bool SetLanguage (string language_);
    }
}
