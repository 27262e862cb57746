/*
 * Runs SetCurrentLanguage against chosen registry and database languages. It checks the thread
 * cultures, AppGlobalization.AppCulture and the values left in store. Every test goes through
 * RunWithStoredLanguage, which writes the two languages, calls SetCurrentLanguage, runs the checks
 * and then restores. The Start collection keeps xUnit from running these tests in parallel with
 * others of that collection.
 */
namespace Taldetec.Tests.Start
{
    using System.Globalization;
    using System.Threading;
    using Taldetec.Api;
    using Taldetec.Api.Common;
    using Taldetec.Api.Tools;
    using Taldetec.Architecture;
    using Taldetec.Settings.Data.Store;
    using Xunit;

    /// <summary>
    /// The language choice at the start (TaldetecApplicationContext.SetCurrentLanguage with
    /// GetLanguageFromRegOrDb): a language stored per user in the registry wins and is copied
    /// into the settings database; without one, the language stored in the settings database is
    /// taken. The stored values are put back afterwards.
    /// </summary>
    [Collection("Start")]
    public class LanguageChoiceTests
    {
        private static void RunWithStoredLanguage(string registryLanguage_, string databaseLanguage_, System.Action check_)
        {
            CultureInfo oldRegistry = AppRegistry.GetLanguage();
            string oldDatabase = Singleton<SettingsDataStoreManager>.Inst.GetLanguage();
            CultureInfo oldUiCulture = Thread.CurrentThread.CurrentUICulture;
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // A null language is saved too; the second test then expects GetLanguage to return
                // null.
                AppRegistry.SaveLanguage(registryLanguage_);
                // A null database language leaves the stored one as it is.
                if (databaseLanguage_ != null)
                {
                    Singleton<SettingsDataStoreManager>.Inst.SetLanguage(databaseLanguage_);
                }

                TaldetecApplicationContext.SetCurrentLanguage();

                // The checks run before the finally block restores the cultures, so they see what
                // SetCurrentLanguage set.
                check_();
            }
            finally
            {
                // The old registry value is written back by its name, or null when none was
                // stored.
                AppRegistry.SaveLanguage(oldRegistry != null ? oldRegistry.Name : null);
                // An empty or null old database language is not written back, so the database then
                // keeps the test's language.
                if (!string.IsNullOrEmpty(oldDatabase))
                {
                    Singleton<SettingsDataStoreManager>.Inst.SetLanguage(oldDatabase);
                }
                Thread.CurrentThread.CurrentUICulture = oldUiCulture;
                Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }

        [Fact]
        public void A_language_stored_in_the_registry_is_chosen_and_copied_to_the_settings()
        {
            // Registry de-DE against database fr-FR: de-DE must win for both cultures, AppCulture
            // and the database copy.
            RunWithStoredLanguage("de-DE", "fr-FR", () =>
            {
                Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("de-DE", Thread.CurrentThread.CurrentCulture.Name);
                Assert.Equal("de-DE", AppGlobalization.AppCulture.Name);
                Assert.Equal("de-DE", Singleton<SettingsDataStoreManager>.Inst.GetLanguage());
            });
        }

        [Fact]
        public void Without_a_registry_value_the_language_of_the_settings_database_is_chosen()
        {
            RunWithStoredLanguage(null, "fr-FR", () =>
            {
                Assert.Null(AppRegistry.GetLanguage());
                Assert.Equal("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("fr-FR", AppGlobalization.AppCulture.Name);
            });
        }
    }
}
