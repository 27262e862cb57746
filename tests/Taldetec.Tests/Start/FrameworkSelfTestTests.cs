namespace Taldetec.Tests.Start
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Taldetec.Api;
    using Taldetec.Api.Database;
    using Taldetec.Architecture;
    using Taldetec.Exception;
    using Taldetec.Exception.Data.Access;
    using Taldetec.Exception.Data.Store;
    using Taldetec.Framework;
    using Taldetec.Logging;
    using Taldetec.Security;
    using Taldetec.Security.Data.Access;
    using Taldetec.Security.Data.StoreR;
    using Xunit;
    using Exception = System.Exception;

    /// <summary>
    /// Builds the framework through FrameworkArchitect as the program's start does
    /// (TaldetecApplicationContext.InitializeStartupProcess: Builder, plugin loading, self-test)
    /// and runs the self-test steps in SystemSelfTest's order. SystemSelfTest itself ends the
    /// process on the first failing step, so the steps are run one by one here: 1–7 pass, step 8
    /// (the licence database, SecurityDataStoreManagerR) fails because no licence database exists.
    /// </summary>
    [Collection("Start")]
    public class FrameworkSelfTestTests
    {
        private static readonly string[] LicenceDatabases = { "BasicLicense.data", "SpecialLicense.data", "AddOnLicense.data", "UserManagement.data" };

        /// <summary>
        /// The first eight managers of FrameworkArchitect.SystemSelfTest, in its order.
        /// </summary>
        private static IList<IArchitecture> FirstEightSteps()
        {
            return new List<IArchitecture>
            {
                Singleton<FrameworkManager>.Inst,
                Singleton<LoggingManager>.Inst,
                Singleton<ExceptionManager>.Inst,
                Singleton<ExceptionDataAccessManager>.Inst,
                Singleton<ExceptionDataStoreManager>.Inst,
                Singleton<SecurityManager>.Inst,
                Singleton<SecurityDataAccessManager>.Inst,
                Singleton<SecurityDataStoreManagerR>.Inst,
            };
        }

        private static void BuildFrameworkAsTheProgramDoes()
        {
            // Builder is internal to the core library; the program reaches it through the
            // application context.
            MethodInfo builder = typeof(FrameworkArchitect).GetMethod("Builder", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.NotNull(builder);
            builder.Invoke(Singleton<FrameworkArchitect>.Inst, null);

            string workPath = Path.Combine(Application.StartupPath, "Plugins");
            try
            {
                Singleton<SecurityManager>.Inst.LoadComponents(workPath);
            }
            catch (InvalidProgramException)
            {
                // The program only reports incompatible plugins and goes on.
            }
        }

        [Fact]
        public void SelfTest_passes_steps_1_to_7_and_fails_at_step_8_for_want_of_a_licence()
        {
            BuildFrameworkAsTheProgramDoes();

            Assert.False(Singleton<FrameworkArchitect>.Inst.InitErrorHappened);

            IList<IArchitecture> steps = FirstEightSteps();
            for (int step = 1; step <= 7; step++)
            {
                IArchitecture manager = steps[step - 1];
                bool passed = manager.SelfTest();
                Assert.True(passed, string.Format("self-test step {0}/19 ({1}) failed: {2}", step, manager.GetType().Name, manager.SelfTestErrMsg));
            }

            IArchitecture licenceStore = steps[7];
            Assert.IsType<SecurityDataStoreManagerR>(licenceStore);
            Assert.False(licenceStore.SelfTest(), "self-test step 8/19 passed although no licence database exists");
        }

        [Fact]
        public void The_start_makes_no_licence_database()
        {
            BuildFrameworkAsTheProgramDoes();
            Singleton<SecurityDataStoreManagerR>.Inst.SelfTest();

            foreach (string folder in new[] { DatabaseUtilities.GetDBFolder(), DatabaseUtilities.GetDBSecureFolder() })
            {
                foreach (string licence in LicenceDatabases)
                {
                    Assert.False(File.Exists(Path.Combine(folder, licence)), string.Format("{0} exists in {1}", licence, folder));
                }
            }
        }

        /// <summary>
        /// The device database itself is opened (and made) by the main window's session after the
        /// self-test; the start only makes its folder.
        /// </summary>
        [Fact]
        public void The_start_creates_the_settings_exception_and_communication_databases_in_their_folders()
        {
            BuildFrameworkAsTheProgramDoes();

            Assert.True(File.Exists(DatabaseUtilities.GetDBFolderWithName("ApplicationSettings.data")), "settings database");
            Assert.True(File.Exists(DatabaseUtilities.GetDBFolderWithName("Communication.data")), "communication database");
            Assert.True(File.Exists(DatabaseUtilities.GetDBFaultFolderWithName("Exception.data")), "exception database");
            Assert.True(Directory.Exists(DatabaseUtilities.GetDBDeviceDataFolder()), "device database folder");
        }
    }
}
