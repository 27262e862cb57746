/*
 * Loads the DLL for a TextAssemblyEntry from disk and records failures on that entry. The path is
 * the entry assembly's directory, plus "Plugins" for SubFolderPlugins entries, plus the name and
 * ".dll". That directory is looked up once and then reused. A missing file or a load error sets
 * AlreadyTriedToLoad, so later calls return null without touching the disk again. A missing plugin
 * DLL logs a warning, and a missing core DLL logs an error.
 */
using System;
using System.IO;
using System.Reflection;
using Taldetec.Api.Logging;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Information;

namespace Taldetec.Api.MultiLang
{
    using Exception = System.Exception;
	public class TextAssemblyLoader
	{
		readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(TextAssemblyLoader));

		private string _mainDllPath = null;

		public Assembly LoadAssembly(TextAssemblyEntry assemblyEntry_)
		{
			Assembly assembly = null;

			// A successful load leaves this flag unset, so only failures are remembered and a
			// later call loads the file again.
			if (assemblyEntry_.AlreadyTriedToLoad)
			{
				return null;
			}

			string dllName = assemblyEntry_.DllName;
			string dllPath = GetAssemblyPath(assemblyEntry_);

			_log.DebugFormat("TextAssemblyLoader: LoadAssembly(): {0}", dllName, null, null);
			if (File.Exists(dllPath))
			{
				try
				{
					assembly = Assembly.LoadFile(dllPath);
				}
				catch (Exception exc)
				{
					_log.ErrorFormat("Error loading text assembly: path={0}\n   error text={1}",
						dllPath, exc.Message, null);
					assemblyEntry_.AlreadyTriedToLoad = true;
				}
			}
			else
			{
				bool inSubFolderPlugins = (assemblyEntry_.Flags & EAssemblyFlags.SubFolderPlugins) != 0;
				if (inSubFolderPlugins)
				{
					_log.WarnFormat("Couldn't load text assembly, file not found: path={0}",
						dllPath, null, null);					
				}
				else
				{
					_log.ErrorFormat("Error loading text assembly, file not found: path={0}",
						dllPath, null, null);
				}

				assemblyEntry_.AlreadyTriedToLoad = true;
			}

			return assembly;
		}

		/// <summary>
		/// Example: for entry "Taldetec.Plugins.Export.Xml" this gives the entry assembly folder,
		/// then "Plugins", then "Taldetec.Plugins.Export.Xml.dll".
		/// </summary>
		private string GetAssemblyPath(TextAssemblyEntry assemblyEntry_)
		{
			string dllPath = GetMainDllPath();
			if (assemblyEntry_.IsInSubFolderPlugins)
			{
				dllPath = Path.Combine(dllPath, "Plugins");
			}

			// For example, directory D with entry "Taldetec.Plugins.Export.Xml" gives
			// D\Plugins\Taldetec.Plugins.Export.Xml.dll.
			return string.Format("{0}\\{1}.dll", dllPath, assemblyEntry_.DllName);
		}

		private string GetMainDllPath()
		{
			// The directory is filled in lazily on the first call and reused for every later
			// entry.
			if (_mainDllPath == null)
			{
				_mainDllPath = AssemblyInformation.GetEntryAssemblyDir();
			}

			return _mainDllPath;
		}
	}
}
