using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Information;
using Taldetec.Api.Logging;

namespace Taldetec.Api.MultiLang
{
    using Exception = System.Exception;
	public class TextFinder
	{
		readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(TextFinder));

		static TextFinder _instance = null;
		static readonly object _instanceLock = new object();

		private TextAssembliesTable _textAssembliesTable;
		private TextAssemblyLoader _textAssemblyLoader;

		private bool _wantsException;

		/// <summary>
		/// Double-checked lock so only one instance is created when several threads ask at once.
		/// </summary>
		public static TextFinder Instance
		{
			get
			{
				if (_instance == null)
				{
					lock (_instanceLock)
					{
						if (_instance == null)
						{
							_instance = new TextFinder();
						}
					}
				}

				return _instance;
			}
		}

		/// <summary>
		/// brute forces the loading of the assemblies, even if they are already loaded
		/// </summary>
		/// <remarks>
		/// in fact, the forced load should only be used in unit tests. At least the unit
		/// tests will work without this flag being set. However the unit tests do not use
		/// an installed DLL, but the source ressource which results in the wrong DLL being
		/// found.
		/// </remarks>
		public bool ForceLoadAssembly { get; set; }

		/// <remarks>
		/// set this property to true if the text string could not be found in the corresponding assembly.
		/// If the property is true, the search will be done in all possible resource managers.
		/// </remarks>
		public bool ForceSearchInAllAssemblies { get; set; }

		public TextFinder()
		{
			InitInstance();
		}

		private void InitInstance()
		{

			_textAssembliesTable = new TextAssembliesTable();
			_textAssemblyLoader = new TextAssemblyLoader();

			ForceLoadAssembly = false;
			ForceSearchInAllAssemblies = false;
		}

		/// <summary>
		/// For unit tests only !!!
		/// Should be called in TestInit to start with a 'default' TextFinder instance
		/// </summary>
		public void ResetInstance()
		{
			InitInstance();
		}

		/// <summary>
		/// A null default means the caller wants resource exceptions rethrown; with a default,
		/// failures end in the default text instead. The flag is stored per call, so concurrent
		/// calls with different defaults share it.
		/// </summary>
		public string GetText(int id_, string defaultText_ = null)
		{
			string text = null;

			_wantsException = defaultText_ == null;

			// The fast path looks only in the library owning the ID's range; if that yields
			// nothing, every library is searched in table order, and the first hit wins.
			if (!ForceSearchInAllAssemblies)
			{
				text = SearchInCorrespondingAssembly(id_);
				if (text == null)
				{
					LogWarningTextNotFoundInCorrespondingAssembly(id_);
				}
			}
			if (text == null)
			{
				text = SearchInAllAssemblies(id_);
			}

			if (text == null)
			{
				LogWarningTextNotFound(id_);
				text = defaultText_;
			}

			return text;
		}

		/// <returns>null => was not able to find assembly entry and resource manager</returns>
		private string SearchInCorrespondingAssembly(int id_)
		{
			TextAssemblyEntry assemblyEntry = _textAssembliesTable.FindAssemblyEntry(id_);
			if (assemblyEntry == null)
			{
				return null;
			}

			ResourceManager resMan = GetResourceManager(assemblyEntry);
			if (resMan != null)
			{
				string text = GetStringWithId(resMan, id_);
				return text;
			}

			return null;
		}

		private string SearchInAllAssemblies(int id_)
		{
			foreach (TextAssemblyEntry assemblyEntry in _textAssembliesTable.TextAssemblies)
			{
				ResourceManager resMan = GetResourceManager(assemblyEntry);
				if (resMan != null)
				{
					string str = GetStringWithId(resMan, id_);
					if (str != null)
					{
						return str;
					}
				}
			}

			return null;
		}

		private string GetStringWithId(ResourceManager resMan_, int id_)
		{
			string text = null;
			// Resource keys are the ID with a leading underscore, e.g. 1234 becomes "_1234".
			string idStr = "_" + id_.ToString();
			Exception exception = null;

			// GetString returns null for an unknown key; only these exceptions signal a broken or
			// absent resource set.
			try
			{
				text = resMan_.GetString(idStr);
			}
			catch (InvalidOperationException exc)
			{
				exception = exc;
			}
			catch (MissingManifestResourceException exc)
			{
				exception = exc;
			}
			catch (MissingSatelliteAssemblyException exc)
			{
				exception = exc;
			}

			if (exception != null)
			{
				if (_wantsException)
				{
					// Rethrowing here aborts the whole lookup, including the search over the
					// remaining libraries.
					throw exception;
				}
			}

			return text;
		}

		private void LogWarningTextNotFound(int id_)
		{
			if (_log.IsWarnEnabled)
			{
				_log.WarnFormat("Text for ID='{0}' could not be found !!", id_, null, null);
			}
		}

		private void LogWarningTextNotFoundInCorrespondingAssembly(int id_)
		{
			if (_log.IsWarnEnabled)
			{
				_log.WarnFormat("Text for ID='{0}' could not be found in corresponding assembly.ID not fitting to assembly???", id_, null, null);
			}
		}

		/// <returns>null if not possible to find or load resource manager</returns>
		private ResourceManager GetResourceManager(TextAssemblyEntry assemblyEntry_)
		{
			// A null result is also stored, so a library that could not be resolved is looked up
			// again on the next call; the loader's tried flag keeps that from reloading the file.
			ResourceManager resMan = null;

			if (assemblyEntry_.ResourceManager != null)
			{
				resMan = assemblyEntry_.ResourceManager;
			}
			else
			{
				resMan = GetResourceManagerFromAssembly(assemblyEntry_);
			}

			assemblyEntry_.ResourceManager = resMan;

			return resMan;
		}

		private ResourceManager GetResourceManagerFromAssembly(TextAssemblyEntry assemblyEntry_)
		{
			ResourceManager resMan = null;

			// Unless forced, an assembly already in the AppDomain is preferred, so the copy the
			// application actually uses supplies the texts.
			if (!ForceLoadAssembly)
			{
				resMan = FindResourceManagerInLoadedAssemblies(assemblyEntry_);
			}

			if (resMan == null)
			{
				resMan = FindResourceManagerByLoadingAssembly(assemblyEntry_);
			}

			return resMan;
		}

		/// <summary>
		/// The resource base name is the assembly name plus ".MultiLang", e.g.
		/// "Taldetec.Api.Gui.MultiLang"; with no name it is just "MultiLang".
		/// </summary>
		private ResourceManager CreateResourceManager(Assembly assembly_, string rootNamespace_)
		{
			// build root namespace string
			if (!string.IsNullOrEmpty(rootNamespace_))
			{
				rootNamespace_ = rootNamespace_ + ".";
			}
			else
			{
				rootNamespace_ = string.Empty;
			}
			rootNamespace_ = rootNamespace_ + "MultiLang";

			// create resource manager
			ResourceManager resMan = new ResourceManager(rootNamespace_, assembly_);

			return resMan;
		}

		private ResourceManager FindResourceManagerInLoadedAssemblies(TextAssemblyEntry assemblyEntry_)
		{
			ResourceManager resMan = null;

			// search for loaded assembly
			Assembly assembly = FindAttachedAssembly(assemblyEntry_.DllName);
			if (assembly != null)
			{
				AssemblyInformation assemblyInfo = new AssemblyInformation(assembly);
				// only take assembly if it is not in global assembly cache
				if (!assemblyInfo.IsGlobalAssemblyCache)
				{
					resMan = CreateResourceManager(assembly, assemblyInfo.Name);
				}
			}

			return resMan;
		}

		private Assembly FindAttachedAssembly(string dllName_)
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly assembly in assemblies)
			{
				// The first comma-separated part of the full name is the simple assembly name,
				// compared without case.
				string[] assemblyParts = assembly.FullName.Split(new Char[] { ',' });
				if (String.Compare(assemblyParts[0], dllName_, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return assembly;
				}
			}

			return null;
		}

		private ResourceManager FindResourceManagerByLoadingAssembly(TextAssemblyEntry assemblyEntry_)
		{
			ResourceManager resMan = null;

			Assembly assembly = _textAssemblyLoader.LoadAssembly(assemblyEntry_);

			if (assembly != null)
			{
				AssemblyInformation assemblyInfo = new AssemblyInformation(assembly);

				// Should be false, cause assembly was not loaded before.
				// If it is in global assembly cache, we have to take the assembly that has loaded it
				// hence the old version will be used instead of a newly loaded version.
				if (!assemblyInfo.IsGlobalAssemblyCache)
				{
					resMan = CreateResourceManager(assembly, assemblyInfo.Name);
				}
			}

			return resMan;
		}
	}
}
