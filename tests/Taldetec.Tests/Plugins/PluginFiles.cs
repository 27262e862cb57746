namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Plugins;
    using Taldetec.Device;
    using Taldetec.Device.Data.Access;
    using Xunit;

    /// <summary>
    /// The plugin DLLs in Plugins/. Behind the licence check a plugin is loaded as 043 Components
    /// does (Assembly.LoadFrom, the IPlugin type, InitPlugin) and announced with
    /// PluginEvent.NewPlugin, once per file for all tests; the device managers then hold it.
    /// </summary>
    internal static class PluginFiles
    {
        private static readonly Dictionary<string, IPlugin> Loaded = new Dictionary<string, IPlugin>();

        /// <summary>
        /// The plugin of the file, loaded and announced on the first call.
        /// </summary>
        public static IPlugin LoadAndAnnounce(string pluginFile_)
        {
            lock (Loaded)
            {
                IPlugin plugin;
                if (!Loaded.TryGetValue(pluginFile_, out plugin))
                {
                    plugin = Load(pluginFile_);
                    Loaded.Add(pluginFile_, plugin);
                }
                return plugin;
            }
        }

        private static IPlugin Load(string pluginFile_)
        {
            // the managers listen for PluginEvent.PluginLoaded once they exist
            Assert.NotNull(DeviceManager.Inst);
            Assert.NotNull(DeviceDataAccessManager.Inst);

            Assembly loadAssembly = Assembly.LoadFrom(Find(pluginFile_));
            Type pluginType = loadAssembly.GetTypes().First(t_ => t_.GetInterface(typeof(IPlugin).Name) != null);
            const BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var plugin = (IPlugin)pluginType.InvokeMember(pluginType.Name, bindingAttr, null, null, null);

            plugin.InitPlugin();
            PluginEvent.NewPlugin(typeof(PluginFiles), plugin);
            return plugin;
        }

        /// <summary>
        /// Plugins/ of the build output (bin/Plugins/ at the root), searched upwards from here.
        /// </summary>
        public static string Find(string pluginFile_)
        {
            var dir = new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(PluginFiles).Assembly.CodeBase).LocalPath));
            for (; dir != null; dir = dir.Parent)
            {
                string file = Path.Combine(dir.FullName, "bin", "Plugins", pluginFile_);
                if (File.Exists(file))
                {
                    return file;
                }
            }

            throw new FileNotFoundException(pluginFile_ + " is not built into bin/Plugins/.", pluginFile_);
        }
    }
}
