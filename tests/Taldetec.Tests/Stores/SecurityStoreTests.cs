namespace Taldetec.Tests.Stores
{
    using System.IO;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Database;
    using Taldetec.Api.Security.Interfaces;
    using Taldetec.Security;
    using Taldetec.Security.Data.Access;
    using Taldetec.Security.Data.StoreR;
    using Taldetec.Security.Data.StoreR.SecurityDb;
    using Xunit;

    [Collection("Stores")]
    public class SecurityStoreTests
    {
        [Fact]
        public void WithoutLicenceFileTheSelfTestFailsAndNoPluginIsPermitted()
        {
            string root = StoreFolders.RedirectToNewDir();

            // The program never creates a licence database, and neither does this test.
            Assert.Empty(Directory.GetFiles(StoreFolders.DataPath, "*License.data"));

            // Joined as FrameworkArchitect.ConnectComponents does: store -> data access -> manager.
            var store = StoreFolders.Build<SecurityDataStoreManagerR>();
            var access = StoreFolders.Build<SecurityDataAccessManager>();
            var manager = StoreFolders.Build<SecurityManager>();
            access.ConnectInterface(store as ISecurityData);
            manager.ConnectInterface(access as ISecurityData);

            Assert.False(store.SelfTest());

            Assert.Empty(store.GetAllPermissionPlugins());
            Assert.Empty(access.GetAllPermissionPlugins());

            // Opening the licence database failed, so no command permission can be read either.
            Assert.Null(manager.IdentifyAllCommandPermissions());

            // Loading the plugins the way the program starts announces none.
            int announced = 0;
            PluginLoadEventHandler onLoaded = (sender_, plugin_) => announced++;
            PluginEvent.PluginLoaded += onLoaded;
            try
            {
                manager.LoadComponents(root);
            }
            finally
            {
                PluginEvent.PluginLoaded -= onLoaded;
            }
            Assert.Equal(0, announced);

            // No licence database was made on the way.
            Assert.Empty(Directory.GetFiles(StoreFolders.DataPath, "*License.data"));
            Assert.False(File.Exists(Path.Combine(DatabaseUtilities.GetDBSecureFolder(), "BasicLicense.data")));
        }

        [Fact]
        public void AMissingLicenceDatabaseIsNeitherCreatedNorReadable()
        {
            StoreFolders.RedirectToNewDir();
            string licencePath = Path.Combine(StoreFolders.DataPath, "BasicLicense.data");

            // The licence database is opened with dontCreate_: no file is made.
            SecurityDatabaseR db = SecurityDatabaseR.Create(licencePath);
            Assert.False(File.Exists(licencePath));
            Assert.False(db.IsValid());

            // Reading from it fails, as SqlCe fails to open a missing file.
            Assert.ThrowsAny<System.Exception>(() => db.PermissionDao.GetAllPermissionPluginsIntern());
            Assert.False(File.Exists(licencePath));
        }
    }
}
