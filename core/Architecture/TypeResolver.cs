/*
 * Resolves types and assemblies the runtime could not find, through handlers attached to an
 * AppDomain's TypeResolve and AssemblyResolve events. A type request searches the domain's loaded
 * assemblies and caches the first match under the requested name. An assembly request checks a
 * cache keyed by simple name, then sends names containing "resources" to culture folders under the
 * entry assembly directory. Other names go first to the references of loaded assemblies whose full
 * name contains "Plugin", then to a recursive file search. Both caches share one lock, and nothing
 * here runs until AttachHandler is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using Taldetec.Api.Common.Information;
using Taldetec.Api.Logging;

namespace Taldetec.Architecture
{
    public class TypeResolver
    {
        private readonly AppDomain _currentDomain;
        /// <summary>
        /// Keyed by the exact name passed to the type event; only hits are stored, so a type that
        /// was not found is searched for again on every request.
        /// </summary>
        private readonly Dictionary<string, Type> _typesCache = new Dictionary<string, Type>();
        /// <summary>
        /// Keyed by simple name without version, culture or key token, so requests that differ only
        /// in version get the same cached assembly.
        /// </summary>
        private readonly Dictionary<string, Assembly> _assemblyCache = new Dictionary<string, Assembly>();
        /// <summary>
        /// Guards both dictionaries, since the resolve events can be raised from more than one
        /// thread.
        /// </summary>
        private readonly object _lockItem = new object();

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(TypeResolver));

        public TypeResolver(AppDomain currentDomain_)
        {
            _currentDomain = currentDomain_;
        }

        /// <summary>
        /// Removing before adding keeps each handler subscribed once, so repeated calls such as the
        /// one in ResolveFunc's finally block never stack duplicate handlers; removing a delegate
        /// that is not subscribed does nothing.
        /// </summary>
        public void AttachHandler()
        {
            _currentDomain.TypeResolve -= ResolveFunc;
            _currentDomain.TypeResolve += ResolveFunc;

            _currentDomain.AssemblyResolve -= ResolveAssembly;
            _currentDomain.AssemblyResolve += ResolveAssembly;
        }

        /// <summary>
        /// Only the type handler is removed, so assembly resolution stays active while a type
        /// search runs.
        /// </summary>
        private void DetachTypeHandler()
        {
            _currentDomain.TypeResolve -= ResolveFunc;
        }

        private Type LoadTypeByIteratingOverAllLoadedAssemblies(string name_)
        {
            // A null name becomes an empty string because Dictionary throws on null keys; the
            // method returns null when no loaded assembly defines the type.
            name_ = name_ ?? string.Empty;
            Type type = null;

            Type cachedType;
            lock (_lockItem)
            {
                _typesCache.TryGetValue(name_, out cachedType);
            }
            if (cachedType != null)
            {
                type = cachedType;
            }
            else
            {
                // Assemblies are tried in the order GetAssemblies returns them, and the first one
                // defining the name wins and is cached.
                Assembly[] assemblies = _currentDomain.GetAssemblies();
                foreach (Assembly assemb in assemblies)
                {
                    // take only the first assembly with this name
                    type = assemb.GetType(name_, false, false);
                    if (type != null)
                    {
                        lock (_lockItem)
                        {
                            _typesCache[name_] = type;
                        }
                        break;
                    }
                    // When an assembly's types cannot all be loaded, the failure is only logged
                    // and the search moves on to the next assembly.
                    try
                    {
                        //check to see the assemblie can be load
                        Type[] types = assemb.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        _log.Error(ex);
                    }
                }
            }
            return type;
        }


        private Assembly ResolveAssembly(object sender_, ResolveEventArgs args_)
        {
            if (args_ == null)
            {
                throw new ArgumentNullException("args_");
            }
            if (string.IsNullOrEmpty(args_.Name))
            {
                throw new ArgumentException("args_.Name is empty", "args_");
            }
            Assembly assembly = null;
            string assembName_ = ExtractAssemblyName(args_.Name);
            lock (_lockItem)
            {
                if (_assemblyCache.ContainsKey(assembName_))
                {
                    assembly = _assemblyCache[assembName_];
                    return assembly;
                }
            }
            // Satellite names such as "Taldetec.Framework.resources" are looked up in the culture
            // folders instead of being searched for as code libraries.
            if (assembName_.IndexOf("resources", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // The test runs on the extracted simple name, ignoring case, so any name
                // containing "resources" anywhere takes this branch and never reaches the plugin
                // or file search.
                assembly = ResolveResourceAssembly(args_.Name);
            }
            else
            {
                // if not found in the loaded assemblies
                assembly = ResolveAssemblyFromCurrentDomain(args_.Name);
                if (assembly == null)
                {
                    // if not got so far then search for the file
                    string path = FindAssemblyPath(args_.Name);
                    // A failed lookup is not cached, so the next request for the same name repeats
                    // the whole search.
                    if (!string.IsNullOrEmpty(path))
                    {
                        Assembly asm = Assembly.LoadFrom(path);
                        if (asm != null)
                        {
                            lock (_lockItem)
                            {
                                _assemblyCache[assembName_] = asm;
                            }
                            assembly = asm;
                        }
                    }
                }
            }
            return assembly;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Taldetec.Architecture.TypeResolver.#ResolveResourceAssembly(System.String)")]
        private Assembly ResolveResourceAssembly(string name_)
        {
            // A region culture is cut to its two-letter prefix, so "ko-KR" is looked up in the
            // "ko" folder.
            var assemblyName = new AssemblyName(name_);
            string culture = assemblyName.CultureInfo.Name;
            if (culture.Length > 2)
                culture = culture.Substring(0, 2);

            // The entry directory's culture folder is tried first and the Plugins culture folder
            // second; if neither file exists, null is returned.
            string fileName = GetAssemblyResourcePath(assemblyName.Name, culture);
            if (!File.Exists(fileName))
            {
                fileName = GetAssemblyPluginsResourcePath(assemblyName.Name, culture);
            }

            Assembly assembly = null;
            if (File.Exists(fileName))
            {
                Assembly asm = Assembly.LoadFrom(fileName);
                if (asm != null)
                {
                    lock (_lockItem)
                    {
                        // Cached under the simple name, matching the key ResolveAssembly extracts
                        // from the full display name.
                        _assemblyCache[assemblyName.Name] = asm;
                    }
                    assembly = asm;
                }
            }
            return assembly;
        }

        private Assembly ResolveAssemblyFromCurrentDomain(string name_)
        {
            if (string.IsNullOrEmpty(name_))
            {
                return null;
            }
            string assemblyName = ExtractAssemblyName(name_);

            Assembly result = null;
            Assembly[] assemblies = _currentDomain.GetAssemblies();
            foreach (Assembly assembly in assemblies)
            {
                lock (_lockItem)
                {

                    // Only assemblies whose full name contains "Plugin", ignoring case, have their
                    // reference lists scanned for a simple name equal to the requested one.
                    if (assembly.FullName.IndexOf("Plugin", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        continue;
                    }
                    AssemblyName[] assemblyNames = assembly.GetReferencedAssemblies();
                    foreach (AssemblyName name in assemblyNames)
                    {
                        if (name == null)
                        {
                            continue;
                        }
                        if (!assemblyName.Equals(name.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        Assembly asm;
                        string location = assembly.Location;
                        string codeBase = name.CodeBase;
                        // With no CodeBase on the reference, the DLL is expected beside the
                        // referencing plugin, e.g. a plugin at X\Foo.Plugin.dll referencing Bar
                        // gives X\Bar.dll; otherwise the domain loads it by its AssemblyName.
                        if (string.IsNullOrEmpty(codeBase))
                        {
                            // current assembly location
                            string path = Path.GetDirectoryName(location);
                            // referenced assembly
                            string fileName = Path.Combine(path ?? string.Empty, name.Name + ".dll");
                            asm = File.Exists(fileName) ? Assembly.LoadFrom(fileName) : null;
                        }
                        else
                        {
                            asm = _currentDomain.Load(name);
                        }
                        if (asm != null)
                        {
                            // This write happens inside the lock taken for the current loaded
                            // assembly.
                            _assemblyCache[name.Name] = asm;
                            result = asm;
                            break;
                        }
                    }
                }
                // Stops at the first plugin reference that loads.
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }
		
        private static string FindAssemblyPath(string name_)
        {
            string fileName = ExtractAssemblyName(name_);
            string root = AssemblyInformation.GetEntryAssemblyDir();

            // The extracted name, with ".dll" added for a full display name, is used as the search
            // pattern, and every folder under the install directory is searched.
            string pattern = name_.IndexOf(',') >= 0 ? fileName + ".dll" : fileName;
            IEnumerable<string> files = Directory.EnumerateFiles(root, pattern, SearchOption.AllDirectories);
            string result = null;
            foreach (string file in files)
            {
                if (string.IsNullOrEmpty(file))
                {
                    continue;
                }
                if (result == null)
                {
                    // The first non-empty file found becomes the fallback result.
                    result = file;
                }
                // When the request is already a bare file name there is no identity to compare, so
                // the first file found is kept.
                if (fileName.Equals(name_, StringComparison.Ordinal))
                {
                    continue;
                }
                Assembly assembly = null;
                try
                {
                    // A file that cannot be read as an assembly is skipped, and if it was the
                    // fallback the fallback is cleared so that file is not returned.
                    assembly = Assembly.ReflectionOnlyLoadFrom(file);
                }
                catch
                {
                    if (result.Equals(file, StringComparison.Ordinal))
                    {
                        result = null;
                    }
                }
                if (assembly != null)
                {
                    var assasmblyName = new AssemblyName(name_);
                    var asasmblyName = assembly.GetName();
                    if (assasmblyName.Equals(asasmblyName))
                    {
                        result = file;
                        break;
                    }
                }
            }
            // Null when nothing under the entry directory matches the pattern.
            return result;
        }

        private static string GetAssemblyResourcePath(string name_, string culture_)
        {
            string root = AssemblyInformation.GetEntryAssemblyDir();
            // For "Taldetec.Framework.resources" and culture "ko" this gives
            // root\ko\Taldetec.Framework.resources.dll, always using a backslash separator.
            return string.Format("{0}\\{1}\\{2}.dll", root, culture_, name_);
        }

        private string GetAssemblyPluginsResourcePath(string name_, string culture_)
        {
            string root = AssemblyInformation.GetEntryAssemblyDir();
            return string.Format("{0}\\Plugins\\{1}\\{2}.dll", root, culture_, name_);
        }

        /// <summary>
        /// Extracts assembly name from assembly full name retrieved
        /// from the event handler args
        /// Example: Taldetec.Framework, Version=2.9.1.0, Culture=ko, PublicKeyToken=b4d53e2e338c9085 
        /// </summary>
        /// <param name="name_"></param>
        /// <returns></returns>
        private static string ExtractAssemblyName(string name_)
        {
            // An empty name also raises ArgumentNullException, not ArgumentException.
            if (string.IsNullOrEmpty(name_))
            {
                throw new ArgumentNullException("name_");
            }
            string result = name_;
            // if full name of the assembly
            string[] strs = name_.Split(new []{','}, StringSplitOptions.RemoveEmptyEntries);
            if (strs.Length > 1)
            {
                result = strs[0];
                result = result.Trim();
            }
            else if (strs.Length == 1)
            {
                result = Path.GetFileName(strs[0]);
            }
            if (string.IsNullOrEmpty(result))
            {
                _log.WarnFormat("TypeResolver::ExtractAssemblyName: Name not extracted for assembly'{0}'", name_);
            }
            return result;
        }


        private Assembly ResolveFunc(object sender_, ResolveEventArgs args_)
        {
            if (args_ == null)
            {
                throw new ArgumentNullException("args_");
            }
            if (string.IsNullOrEmpty(args_.Name))
            {
                throw new ArgumentException("args_.Name is empty", "args_");
            }
            Assembly result = null;
            try
            {
                // The type handler is detached first so that type loads made by the search itself
                // cannot re-enter this handler; the finally block reattaches both handlers, and
                // any exception is discarded and treated as unresolved.
                DetachTypeHandler();
                Type type = LoadTypeByIteratingOverAllLoadedAssemblies(args_.Name);
                if (type != null)
                {
                    // The runtime receives the assembly that defines the type and searches that
                    // assembly for the type itself.
                    result = type.Assembly;
                }
            }
            catch
            {
            }
            finally
            {
                AttachHandler();
            }
            if (result == null)
            {
                _log.WarnFormat("TypeResolver::ResolveFunc: '{0}' is not resolved.", args_.Name);
            }
            return result;
        }
    }
}
