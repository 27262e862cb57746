/*
 * Checks the settings database through the chain SettingsManager, SettingsDataAccessManager and
 * SettingsDataStoreManager, each test in its own temporary application folder. Stores and managers
 * are built directly and joined with ConnectInterface. Reopening means building new ones over the
 * same folder. The tests cover creating defaults and reading a change back, refusing a wrong
 * password, leaving a missing file uncreated, and keeping the last good save when a save fails.
 */
namespace Taldetec.Tests.Settings
{
    using System;
    using System.Data.Common;
    using System.IO;
    using Taldetec.Api;
    using Taldetec.Api.Database.Exception;
    using Taldetec.Api.Settings;
    using Taldetec.Settings;
    using Taldetec.Settings.Data.Access;
    using Taldetec.Settings.Data.Store;
    using Taldetec.Settings.Data.Store.SettingsDb;
    using Xunit;

    /// <summary>
    /// The settings database (Data/ApplicationSettings.data) as the program joins it: SettingsManager
    /// over SettingsDataAccessManager over SettingsDataStoreManager, whose SettingsDatabase is a 003
    /// Database on the SQL Server Compact stand-in.
    /// </summary>
    public class SettingsDatabaseTests
    {
        #region methods
        [Fact]
        public void DefaultSettingsAreCreatedAndAChangedSettingIsReadBackAfterReopening()
        {
            // Must run before the store is built, so the database is created in the new folder.
            string dataDir = RedirectAppPathToNewDir();

            SettingsDataStoreManager store = NewStore();
            // SelfTest creates ApplicationSettings.data with its defaults, such as
            // OptVisibleToolbar "True".
            Assert.True(store.SelfTest());
            Assert.True(File.Exists(Path.Combine(dataDir, "ApplicationSettings.data")));
            Assert.Contains(store.GetSettings(), s_ => s_.Name == "OptVisibleToolbar" && s_.Value == "True");

            SettingsManager settingsManager = NewSettingsManager(store);
            var settings = settingsManager.ReadProgramSettings();
            settings.OptVisibleToolbar = false;
            settings.OptDeviceIconSize = EDeviceIconSize.Small;
            settingsManager.SaveProgramSettings(settings);

            // A fresh store and manager read the file again, so the values come from the database
            // and not from the first manager.
            var reread = NewSettingsManager(NewStore()).ReadProgramSettings();
            Assert.False(reread.OptVisibleToolbar);
            Assert.Equal(EDeviceIconSize.Small, reread.OptDeviceIconSize);
        }

        [Fact]
        public void DatabaseRefusesAWrongPassword()
        {
            string path = Path.Combine(RedirectAppPathToNewDir(), "Password.data");
            using (SettingsDatabase db = SettingsDatabase.Create(path, "first password"))
            {
                Assert.True(db.IsValid());
            }

            // Opening the same file with another password throws
            // TaldetecDatabaseOpenFailedException.
            Assert.Throws<TaldetecDatabaseOpenFailedException>(() => SettingsDatabase.Create(path, "second password"));
        }

        [Fact]
        public void DatabaseDoesNotOpenAMissingFileItMustNotCreate()
        {
            string path = Path.Combine(RedirectAppPathToNewDir(), "Missing.data");
            using (SettingsDatabase db = SettingsDatabase.Create(path, "password", true))
            {
                // With the third argument true the missing file is not created, so opening the
                // connection throws a DbException and the file stays absent.
                Assert.ThrowsAny<DbException>(() => db.OpenConnection());
                Assert.False(File.Exists(path));
            }
        }

        /// <summary> Points the application folders at a new temporary folder; returns its Data folder. </summary>
        private static string RedirectAppPathToNewDir()
        {
            // A new GUID folder, formatted "N" as 32 hex digits without hyphens, keeps each test's
            // files apart.
            string dir = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.Settings", Guid.NewGuid().ToString("N"));
            string help;
            // The help text from RedirectAppPath becomes the assertion message when redirecting
            // fails.
            Assert.True(FolderManager.RedirectAppPath(dir, out help), help);
            return FolderManager.Inst.ApplicationDataPath;
        }

        private static SettingsDataStoreManager NewStore()
        {
            var store = new SettingsDataStoreManager();
            ((ISingletonInit)store).InitInstance();
            return store;
        }

        private static SettingsManager NewSettingsManager(SettingsDataStoreManager store_)
        {
            var access = new SettingsDataAccessManager();
            access.ConnectInterface(store_);
            var settingsManager = new SettingsManager();
            settingsManager.ConnectInterface(access);
            return settingsManager;
        }

        [Fact]
        public void ASaveThatFailsKeepsTheSettingsSavedBefore()
        {
            RedirectAppPathToNewDir();
            SettingsManager settingsManager = NewSettingsManager(NewStore());
            var settings = settingsManager.ReadProgramSettings();
            settings.OptVisibleToolbar = false;
            settingsManager.SaveProgramSettings(settings);

            // Saving null must throw, and the earlier save with OptVisibleToolbar false must still
            // be read back afterwards.
            Assert.ThrowsAny<Exception>(() => settingsManager.SaveProgramSettings(null));

            Assert.False(NewSettingsManager(NewStore()).ReadProgramSettings().OptVisibleToolbar);
        }
        #endregion
    }
}
