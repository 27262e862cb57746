namespace Taldetec.Tests.Stores
{
    using System;
    using System.IO;
    using Taldetec.Api;
    using Taldetec.Api.Settings;
    using Xunit;

    /// <summary>
    /// The stores keep their files below the application path of FolderManager. The program's own
    /// FolderManager.RedirectAppPath points it at a new temporary folder, so the tests never touch a
    /// user's data; the managers are then built fresh, as Singleton&lt;T&gt;.Inst builds one, and
    /// joined as FrameworkArchitect.ConnectComponents joins them.
    /// </summary>
    internal static class StoreFolders
    {
        public static string DataPath => Singleton<FolderManager>.Inst.ApplicationDataPath;

        public static string FaultPath => Singleton<FolderManager>.Inst.ApplicationFaultPath;

        /// <summary> Points the application folders at a new temporary folder; returns it. </summary>
        public static string RedirectToNewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.Stores", Guid.NewGuid().ToString("N"));
            string help;
            Assert.True(FolderManager.RedirectAppPath(dir, out help), help);
            return dir;
        }

        /// <summary> Constructor, then ISingletonInit.InitInstance, as Singleton&lt;T&gt;.Inst does. </summary>
        public static T Build<T>() where T : ISingletonInit, new()
        {
            var manager = new T();
            ((ISingletonInit)manager).InitInstance();
            return manager;
        }
    }

    /// <summary>
    /// The store tests redirect the process-wide folders, so they run one after another.
    /// </summary>
    [CollectionDefinition("Stores", DisableParallelization = true)]
    public class StoresCollection
    {
    }
}
