/*
 * Create builds or opens the settings file through the base Database class, using the SettingsDdl
 * schema and version 1.0 of type Settingstype. Initialize binds both DAOs to the instance before
 * base initialization runs. The settings DAO is fetched once per instance and kept, because each
 * DataAccess read yields a new DAO that is not bound to any database.
 */
using Taldetec.Api;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.MultiLang;
using Taldetec.Settings.Data.Store.SettingsDb.AdoNet;

namespace Taldetec.Settings.Data.Store.SettingsDb
{
	public class SettingsDatabase : Database
	{
	    /// <summary>
	    /// Kept in a field so that the instance bound in DaoSetDb is the same one callers get from
	    /// SettingsDao.
	    /// </summary>
	    private ISettingsDao _settingsDao = SettingsDb.AdoNet.DataAccess.SettingsDao;
		public ISettingsDao SettingsDao         { get { return _settingsDao; }}


	    private const int DbVersionMajor = 1;
		private const int DbVersionMinor = 0;
		private const string DbTypeName = "Settingstype";

	    public SettingsDatabase()
	    {
	        this.WrongFormatAction = EWrongFormatAction.Default;
	        this.WrongFormatDlgTextFmt = MultiLangBase<ml>.ml_string (128, "The application settings have an unsupported format.{99}  Shall the settings be restored to default values ({1}) or{99}  shall the program been exited ({2})?");
	    }

		public static SettingsDatabase Create(string pathName_, string pw_, bool dontCreate_ = false)
		{
		    return Create<SettingsDatabase>(new SettingsDdl(), pathName_, pw_, new DatabaseInfo(DbVersionMajor, DbVersionMinor, DbTypeName), DataAccess.DatabaseInfoDao, dontCreate_);

		}
        #region overrides

        protected override void Initialize ()
        {
            // Binding first means both DAOs already refer to this database when base.Initialize
            // runs.
            this.DaoSetDb();

            base.Initialize();
        }

	    private void DaoSetDb ()
	    {
            this.DbInfoDao.SetDb (this);
            _settingsDao.SetDb (this);
	    }

	    #endregion

    }
}
