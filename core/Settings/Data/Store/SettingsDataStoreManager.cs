/*
 * Manages the single application settings database. On singleton initialization it opens or
 * creates the database file, and for a new file it writes one row per writable property of a
 * default ProgramSettings. Save, GetSettings and DeleteSettings open the connection before calling
 * the database's SettingsDao and close it in a finally block. SaveEx, GetLanguage and SetLanguage
 * use whatever connection state already exists. All members share the _db field, which
 * OpenConnection replaces when it is null or its file has gone, and DAO failures are logged and
 * rethrown as Taldetec exceptions.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Taldetec.Api;
using Taldetec.Api.Database;
using Taldetec.Api.Database.BusinessObjects;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Settings;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Settings.Interfaces;
using Taldetec.Settings.Data.Store.SettingsDb;

namespace Taldetec.Settings.Data.Store
{
	using Exception = System.Exception;
	public class SettingsDataStoreManager : Singleton<SettingsDataStoreManager>, ISingletonInit, ISettingsDataStore, IArchitecture
	{
		/// <summary>
		/// Stays null until ActivateDefault or OpenConnection creates the database, and SelfTest
		/// reports false while it is null.
		/// </summary>
		private SettingsDatabase			_db				= null;
		/// <summary>
		/// Holds the outcome of the last initialization or SelfTest call.
		/// </summary>
		private bool						_selfTest		= false;

		/// <summary>
		/// Whether this file exists decides two things: in ActivateDefault, whether default rows
		/// are written, and in OpenConnection, whether the database object is rebuilt.
		/// </summary>
		private string						_dbPath			= DatabaseUtilities.GetDBFolderWithName ("ApplicationSettings.data");
		/// <summary>
		/// Decrypted once when the type is initialized, and passed to every SettingsDatabase.Create
		/// call in this class.
		/// </summary>
		private static readonly string      _dBpassword     = Crypto.ActionDecrypt ("b2acke76bel3bubrucr3bispech5af5a%3b#64b6e7b3d3c5&5h) 2)+0&)/b1#2df3e5e5d7a8y1c1f4`5l^ 4i3b4,f6o3*|xyb7k5.e:5Z7b/a4r5m*2k4q1f7Z4r3e$3Q5 !Z2n6k^ 4a1`3]8m$0s2m2c");

        public SettingsDataStoreManager()
		{
			this.SelfTestErrMsg = string.Empty;
		}

        public void InitInstance()
        {

        }

		/// <summary>
		/// Calls made through an ISingletonInit reference run this explicit implementation, while
		/// direct calls on the class run the public InitInstance above.
		/// </summary>
		void ISingletonInit.InitInstance()
		{
			try
			{
				this.ActivateDefault();

				_selfTest = true;
			}
			catch(Exception e)
			{
				_selfTest = false;
				// Initialization errors are logged and not rethrown, so a failed start only leaves
				// _selfTest false.
				Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
			}
		}

		public string SelfTestErrMsg
		{
			get;
			private set;
		}

		public bool SelfTest()
		{
			this.SelfTestErrMsg = string.Empty;

			 // This only checks that a database object exists and does not touch the file.
			 _selfTest = ( _db != null) ;

			Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), Tracker.ResultAsText(_selfTest), "");

			return _selfTest;
		}

		/// <summary>
		/// Opens or rebuilds the connection, inserts one row and returns its new id. The finally
		/// block closes the connection even after a failure has been wrapped and rethrown.
		/// </summary>
		public int Save(ProgramSettingsDb prgSets_)
		{
		    if (prgSets_ == null)
		    {
		        throw new ArgumentNullException("prgSets_");
		    }

		    // Save settings
		    try
		    {
		        this.OpenConnection();
                
                int id = _db.SettingsDao.Save(prgSets_);

		        return id;
		    }
		    catch(Exception e)
		    {
		        Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
		        throw new TaldetecDatabaseSaveFailedException(e, typeof(SettingsDataStoreManager).Name, MethodInfo.GetCurrentMethod().Name);
		    }
		    finally
		    {
		        this.CloseConnection();
		    }
		}

		/// <summary>
		/// Inserts through the current _db without opening or closing a connection, so several
		/// saves can share one OpenDb and CloseDb pair. _db must already be set.
		/// </summary>
		public int SaveEx(ProgramSettingsDb prgSets_)
		{
		    if (prgSets_ == null)
		    {
		        throw new ArgumentNullException("prgSets_");
		    }

		    try
		    {
		        int  id = _db.SettingsDao.Save(prgSets_);

		        return id;
		    }
		    catch(Exception e)
		    {
		        Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
		        throw new TaldetecDatabaseSaveFailedException(e, typeof(SettingsDataStoreManager).Name, "Save");
		    }
		}

	    public void OpenDb()
	    {
	        this.OpenConnection();
	    }

	    public void CloseDb()
	    {
	        this.CloseConnection();
	    }


        /// <summary>
        /// Returns every stored row, or null only if _db is still null after OpenConnection. Read
        /// failures are also rethrown as TaldetecDatabaseSaveFailedException.
        /// </summary>
        public System.Collections.Generic.IList<ProgramSettingsDb> GetSettings()
        {
        	try
        	{
        		this.OpenConnection();

        		var list = _db != null ? _db.SettingsDao.GetSettings() : null;

        		return list;
        	}
        	catch(Exception e)
        	{
        		Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
        		throw new TaldetecDatabaseSaveFailedException(e, typeof(SettingsDataStoreManager).Name, MethodInfo.GetCurrentMethod().Name);
        	}
        	finally
        	{
        		this.CloseConnection();
        	}
        }

	    public string GetLanguage ()
	    {
	        // Gives string.Empty when no database exists, but the DAO returns null when the
	        // language row is missing, so callers can get either.
	        string language = _db != null ? _db.SettingsDao.GetLanguage () : string.Empty;

	        return language;
	    }

	    public bool SetLanguage(string language_)
	    {
	        bool isOk = false;

	        if (_db != null)
	        {
                // Returns false for blank input or when there is no language row to update,
                // because no row is ever inserted here.
                isOk = _db.SettingsDao.SetLanguage (language_);
	        }

	        return isOk;
	    }

	    /// <summary>
	    /// Removes all rows and returns their count. The DAO's own open and close happen inside
	    /// this method's open and close pair.
	    /// </summary>
	    public int DeleteSettings ()
	    {
	        try
	        {
	            this.OpenConnection();

	            int nr = _db.SettingsDao.Delete();

	            return nr;
	        }
	        catch(Exception e)
	        {
	            Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
	            throw new TaldetecDatabaseSaveFailedException(e, typeof(SettingsDataStoreManager).Name, MethodInfo.GetCurrentMethod().Name);
	        }
	        finally
	        {
	            this.CloseConnection();
	        }
	    }

	    private void CreateNewApplicationDb ()
	    {
            _db = SettingsDatabase.Create(_dbPath, _dBpassword);
	    }

	    private void OpenConnection()
        {
            // Rebuilds the database object when none exists or its file is gone. Otherwise it only
            // reopens a closed connection.
            if ((_db == null) ||
                (!File.Exists(_dbPath)))
            {
                CreateNewApplicationDb();
            }
            else if (_db.IsClosed())
            {
                _db.OpenConnection(false);
            }
        }

        private void CloseConnection()
        {
            if (_db != null)
            {
                _db.CloseConnection();
            }
        }

		// Activate the settings database
		private string ActivateDefault()
		{
			string dbPathName = _dbPath;
			try
			{
				// For an existing file, Create just opens it. For a missing file, Create builds it
				// and the default settings are then written into it.
				if (File.Exists(dbPathName))
				{
					_db = SettingsDatabase.Create(dbPathName, _dBpassword);
				}
				else
				{
                    _db = SettingsDatabase.Create(dbPathName, _dBpassword);
                    var settings = this.GetDefaultSettings();
					SaveDefaultSettings(settings);
				}
			}
			catch (Exception e)
			{
				Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
				// The failure is reported with the file name minus its extension, so
				// ApplicationSettings.data becomes ApplicationSettings, and with no DatabaseInfo.
				throw new TaldetecDatabaseSwitchToDefaultFailedException(e, Path.GetFileNameWithoutExtension(dbPathName), (DatabaseInfo)null);
			}

			return dbPathName;
		}

		// Get default settings
		private ProgramSettings GetDefaultSettings()
		{
			string path = FolderManager.Inst.ApplicationDataPath;

			// The defaults are whatever the ProgramSettings constructor and its initializers
			// produce.
			var settings = new ProgramSettings(); 
			return settings;
		}

		// Save the default settings
		private void SaveDefaultSettings(ProgramSettings settings_)
		{
			// One object is reused for every property. Save rewrites its Id each time, so each
			// loop pass still inserts its own row.
			ProgramSettingsDb prgSettsDb = new ProgramSettingsDb();

            Type type = settings_.GetType();
			PropertyInfo[] properties = type.GetProperties();
			foreach (PropertyInfo info in properties)
			{
				// Any property that carries a ReadOnlyAttribute is skipped, whether the
				// attribute's flag is true or false.
				object[] ro = info.GetCustomAttributes(typeof(ReadOnlyAttribute), false);
				if (ro.Length > 0)
					continue;

				try
				{
					// Values are stored as their ToString text, so a bool property set to true
					// becomes True. A null value makes ToString throw, which stops the seeding
					// through the catch below, and rows written before that point remain.
					var value = info.GetValue(settings_, null);
					prgSettsDb.Value = value.ToString();

					prgSettsDb.Name = info.Name;
					prgSettsDb.Description = string.Empty;
                    _db.SettingsDao.Save (prgSettsDb);
				}
				catch (Exception e)
				{
					Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
					throw new TaldetecDatabaseSaveFailedException(e, "SaveDefaultSettings", "SaveDefaultSettings");
				}
			}
		}
	}
}
