/*
 * Schema of the settings database: one Settings table with an auto-numbered clustered primary key
 * setID and three nullable text columns of up to 1024 characters each. The table is handed to the
 * base class as its DDL list.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet;

namespace Taldetec.Settings.Data.Store.SettingsDb
{
	internal class SettingsDdl : BaseDdl
	{
	    #region Classes

        private class SettingsTableDdl : BaseTableDdl
	    {
	        public SettingsTableDdl()
	            : base("Settings")
	        {
	            // setID starts at 1 and grows by 1, the same pair SqlCeSettingsDao.Delete passes
	            // to ResetIdentity.
	            AddColumn("setID", "INT IDENTITY (1, 1) NOT NULL", DbColInfo.EIndices.PrimaryKeyCluster);
	            AddColumn("setName", "NVARCHAR(1024) NULL", DbColInfo.EIndices.None);
	            AddColumn("setValue", "NVARCHAR(1024) NULL", DbColInfo.EIndices.None);
	            AddColumn("setDescription", "NVARCHAR(1024) NULL", DbColInfo.EIndices.None);
	        }
	    }

        #endregion
        public SettingsDdl ()
	        : base()
	    {
            // The list is built in the constructor, so it is complete before the instance reaches
            // SettingsDatabase.Create.
            this.CreateDdlList();
	    }

        private void CreateDdlList()
        {
            var lst = new System.Collections.Generic.List<ITableDdl>();

            lst.Add(new SettingsTableDdl());

            this.CreateDdlList(lst);

        }


	}
}
