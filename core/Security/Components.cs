/*
 * Loads the plugin assemblies named by the permission list from a plugin directory, creates their
 * plugin objects and hands them to the rest of the application. LoadPlugins first sizes the splash
 * screen from the permission count. For each permission it then finds a file, checks that the
 * assembly's major, minor and build numbers match the entry assembly, and instantiates the first
 * type that implements IPlugin. It keeps that object only when its Id matches the permission's
 * "Plugin ID" attribute. Version conflicts and load exceptions are collected instead of thrown, so
 * the caller runs LoadPlugins, then Distribute, then CheckPluginLoadErrors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

using Taldetec.Api.Common.Events;
using Taldetec.Api.Common.Information;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Security.BusinessObjects;
using Taldetec.Api.Security.Interfaces;

namespace Taldetec.Security
{
	using Exception = System.Exception;
	/// <summary>
	/// One instance serves one load pass and holds the loaded plugins and the collected errors
	/// between the three calls.
	/// </summary>
	internal class Components
	{
		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (Components));
		private readonly List<IPlugin> _plugins;
		private readonly IList<Permission> _componentPermissions;
 		private readonly DirectoryInfo _pluginPath;
        private const string PluginAttributeKey = "Plugin ID";
		/// <summary>
		/// Holds bare assembly names from version conflicts and "name, newline, message" texts from
		/// exceptions; CheckPluginLoadErrors throws when it is not empty.
		/// </summary>
		private readonly List<string> _pluginLoadErrors;

		internal Components(ISecurityData securityData_, string storePath_)
		{
			if (securityData_ == null)
			{
				throw new ArgumentNullException("securityData_", "The securityData object must not be null.");
			}

			// Only securityData_ is checked above; a null storePath_ makes the DirectoryInfo
			// constructor throw instead.
			_pluginPath = new DirectoryInfo(storePath_);
			_plugins = new List<IPlugin>();
			_componentPermissions = new List<Permission>();
			// The permission list comes from the security data and may be null, which later code
			// treats as having no plugins rather than as an error.
			_componentPermissions = securityData_.GetAllPermissionPlugins();
			_pluginLoadErrors = new List<string>(1);
		}

		internal void LoadPlugins()
		{
			InitializeSplashScreen();
			LoadPluginsFromPermissions();
		}

		private void InitializeSplashScreen() {
			// Stays zero when there is no permission list, so the splash screen is still
			// initialised.
			int maxNumber = 0;
			if(_componentPermissions != null) {
				maxNumber = _componentPermissions.Count;
			}
			// Initialize splash screen.
			EventManager.OnInitializeSplashscreen(this, maxNumber, 50);
		}

		private void LoadPluginsFromPermissions() {
			// A missing directory or permission list only writes to the log and loads nothing;
			// nothing reaches _pluginLoadErrors, so CheckPluginLoadErrors will not throw for it.
			if(_pluginPath.Exists == false) {
				_log.FatalFormat("Components.LoadPluginsFromPermissions: Plugin-Path '{0}' does not exist!", _pluginPath.FullName);
			} else {
				if(_componentPermissions == null) {
					_log.Fatal("Components.LoadPluginsFromPermissions: No permission for any plugin found!");
				} else {
					// Go through all files listed in permissions -> load plugins
					foreach(Permission current in _componentPermissions) {
						// The permission's Name is used as a file name relative to the plugin
						// directory.
						FileInfo pluginFile = GetPluginFileInfo(current);
						RefreshSplashScreen(pluginFile);
						LoadPluginFromFile(pluginFile, current);
					}
				}
			}
		}

		private FileInfo GetPluginFileInfo(Permission permission_) {
			string path = Path.Combine(_pluginPath.FullName, permission_.Name);
			return new FileInfo(path);
		}

		private void RefreshSplashScreen(FileInfo pluginFile_) {
			// Shows the file name without its first five characters; a name shorter than five
			// characters makes Substring throw.
			EventManager.OnPerformSplashScreen(this, PluginStrings.ml_string(16001, "Loading plugins..."), pluginFile_.Name.Substring(5));
		}

		private void LoadPluginFromFile(FileInfo pluginFile_, Permission permission_) {
			// A missing file is logged at info level and is not counted as a load error.
			if(pluginFile_.Exists == false) {
				_log.InfoFormat("Components.LoadPluginFromFile: Plugin '{0}' not found!", pluginFile_.Name);
			} else {
				Type plugin = null;
				Assembly loadAssembly = null;
				try {
					loadAssembly = Assembly.LoadFrom(pluginFile_.FullName);
					// On a mismatch CheckAssemblyVersion has already recorded the error, so
					// returning here only skips instantiation.
					if(!CheckAssemblyVersion(loadAssembly)) {
						return;
					}

					plugin = GetPluginType(loadAssembly);
					LoadPlugins(permission_, plugin);
				}
				catch (Exception exp) {
					_log.Error(exp);

					string fileId = pluginFile_.FullName;
					// If LoadFrom succeeded, the short assembly name identifies the failure,
					// otherwise the full path does; an exception "X" from Foo.dll gives "Foo:", a
					// newline, then "X".
					if(loadAssembly != null) {
						fileId = loadAssembly.GetName().Name;
					}
					string error = string.Format("{0}:{1}{2}", fileId, Environment.NewLine, exp.Message);
					_pluginLoadErrors.Add(error);
				}
			}
		}

		private void LoadPlugins(Permission permission_, Type pluginType_) {
			if(permission_ == null) {
				_log.Info("Components.LoadPlugins: No permission -> nothing to do!");
			} else {
				if(pluginType_ == null) {
					_log.Info("Components.LoadPlugins: No plugin type -> nothing to do!");
				} else {
					// check whether the permission has plugin id specified
					PermissionAttributs pluginIdAttr = GetPermissionAttribute(permission_);
					// Without a "Plugin ID" attribute no instance is created at all.
					if(pluginIdAttr == null) {
						_log.InfoFormat("Components.LoadPlugins: No permission attr for  '{0}', type={1}", permission_.Name, pluginType_.Name);
					} else {
						// plugin id found
						const BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
						// CreateInstance with no arguments calls the type's parameterless
						// constructor, public or not; an exception from it reaches the catch in
						// LoadPluginFromFile.
						object obj = pluginType_.InvokeMember(pluginType_.Name, bindingAttr, null, null, null);
						IPlugin plugin = obj as IPlugin;

						// object obj maybe not a plgin
						if(plugin == null) {
							_log.InfoFormat("Components.LoadPlugins: '{0}' does not implement IPlugin", pluginType_.Name);
						} else {
							// compare the plugin id found with the plugin id from the permission
							if(pluginIdAttr.Value.Equals(plugin.Id.ToString(CultureInfo.InvariantCulture))) {
								// Only a matching plugin is initialised and kept; a mismatched
								// instance is dropped after logging.
								plugin.InitPlugin();
								_plugins.Add(plugin);

								// Plugins that also implement IPluginLanguages publish their
								// supported languages, tagged with their Id, right after loading.
								var pluginSupportedLanguages = obj as IPluginLanguages;
								if(pluginSupportedLanguages != null) {
									var supportedLanguages = pluginSupportedLanguages.GetSupportedLanguages();
									var args = new SupportedLanguageEventArgs(supportedLanguages, plugin.Id);
									EventManager.InvokeUpdateSupportedLanguage(args);
								}

								_log.DebugFormat("Components.LoadPlugins: '{0}': Id={1}, device={2}, available={3} loaded", pluginType_.Name, plugin.Id, plugin.DeviceName, plugin.IsAvailable);
							} else {
								_log.InfoFormat("Components.LoadPlugins: '{0}' Id mismatch Id {1} <--> plugin Id {2}", pluginType_.Name, pluginIdAttr.Value, plugin.Id);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Check whether the version is equal to application version. Major, minor and build number
		/// must be equal for the version to be marked OK.
		/// </summary>
		private bool CheckAssemblyVersion(Assembly pluginAssembly_) {
			// Application version
			Assembly appAssembly = AssemblyInformation.GetEntryAssembly();
			AssemblyInformation appAssemblyInfo = new AssemblyInformation(appAssembly);
			// Plugin version
			AssemblyInformation pluginAssemblyInfo = new AssemblyInformation(pluginAssembly_);
			AssemblyName assemblyName = pluginAssembly_.GetName();

			// Exactly these three numbers are compared: 2.3.1 against 2.3.1 passes, 2.3.1 against
			// 2.4.1 fails.
			bool compareOk = (appAssemblyInfo.MajorNumber == pluginAssemblyInfo.MajorNumber) &&
				(appAssemblyInfo.MinorNumber == pluginAssemblyInfo.MinorNumber) &&
				(appAssemblyInfo.BuildNumber == pluginAssemblyInfo.BuildNumber);

			if(compareOk == false) {
				// build error message
				string pluginName = assemblyName.Name;
				// Only the plugin name goes into the error list; the version numbers appear only
				// in the log.
				_pluginLoadErrors.Add(pluginName);
				_log.ErrorFormat("Version conflict: \"{0}\" version: {1}.{2}.{3} <--> application version: {4}.{5}.{6}", pluginName,
					pluginAssemblyInfo.MajorNumber, pluginAssemblyInfo.MinorNumber, pluginAssemblyInfo.BuildNumber,
					appAssemblyInfo.MajorNumber, appAssemblyInfo.MinorNumber, appAssemblyInfo.BuildNumber);
			}


			return compareOk;
		}


		private Type GetPluginType(Assembly assembly_) {
			Type pluginType = null;
			Type[] types = assembly_.GetTypes();
			foreach(Type type in types) {
				// Matches the interface by its simple name, and the first type found wins; an
				// assembly without such a type yields null, which LoadPlugins logs and skips.
				Type interfaceType = type.GetInterface(typeof (IPlugin).Name);
				if(interfaceType != null) {
					pluginType = type;
					LoadCurDomain(assembly_);
					break;
				}
			}
			return pluginType;
		}

		private void LoadCurDomain(Assembly assembly_) {
			AssemblyName[] assemblies = assembly_.GetReferencedAssemblies();
			AppDomain curDomain = System.Threading.Thread.GetDomain();
			// Loads the plugin assembly into the current domain by name, then loads each
			// referenced assembly with its CodeBase pointed at a same-named DLL in the plugin's
			// own directory.
			curDomain.Load(assembly_.GetName());
			foreach(var assemblyName in assemblies) {
				try {
					if(!string.IsNullOrEmpty(assembly_.Location)) {
						string assemblyFile = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(assembly_.Location));
						assemblyName.CodeBase = string.Format("file:///{0}/{1}.dll", assemblyFile, assemblyName.Name);
					}
					curDomain.Load(assemblyName);
				}
				catch (Exception exp) {
					string name = assembly_.GetName().Name;
					_log.Error(name + exp);
				}

			}
		}

		private static PermissionAttributs GetPermissionAttribute(Permission permission_) {
			if(permission_ == null || permission_.PermissionAttributs == null) {
				return null;
			}

			PermissionAttributs pluginId = null;
			foreach(PermissionAttributs permissionAttributse in permission_.PermissionAttributs) {
				// The key comparison is exact and case-sensitive; the first matching attribute is
				// used and later duplicates are ignored.
				if(permissionAttributse.Key.Equals(PluginAttributeKey)) {
					pluginId = permissionAttributse;
					break;
				}
			}
			return pluginId;
		}

		/// <summary>
		/// Inform all Components about the loaded plugins
		/// </summary>
		internal void Distribute() {
			// Raises NewPlugin for each kept plugin in load order; LoadComponents calls this
			// before CheckPluginLoadErrors, so loaded plugins are distributed even when that check
			// throws.
			foreach(IPlugin plugin in _plugins) {
				PluginEvent.NewPlugin(this, plugin);
			}
		}

		internal void CheckPluginLoadErrors() {
			if(_pluginLoadErrors.Count > 0) {
				// Create exception
				var exp = new InvalidProgramException("Version conflict!");
				int i = 0;
				foreach(var errorMsg in _pluginLoadErrors) {
					exp.Data.Add(i++, errorMsg);
				}
				throw exp;
			}
		}
	}
}
