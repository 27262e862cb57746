/*
 * Resolves the type names met during deserialization, looking in three places in turn: the calling
 * assembly, Type.GetType, and finally each assembly the calling assembly references. A referenced
 * assembly is loaded by name when a reflection-only probe of it succeeds, and otherwise from a
 * .dll of the same simple name in the calling assembly's directory. The assemblyName argument is
 * never used, so only the type name decides the match, and null is returned when no place has the
 * type.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Taldetec.Api.Core
{

    /// <summary>
    /// Common solution for the normal SerializationBinder. 
    /// 
    /// Types that cannot be resolved by the default binding are 
    /// searched in the calling assembly, then through Type.GetType 
    /// and finally in the assemblies referenced by the calling assembly.
    /// </summary>
    internal sealed class ClassSearcherDeserializationBinder : SerializationBinder {

        /// <summary>
        /// The assembly to initially check through.
        /// </summary>
        private readonly Assembly _callingAssembly;

        /// <summary>
        /// A null assembly is accepted; then only Type.GetType is tried.
        /// </summary>
        public ClassSearcherDeserializationBinder(Assembly callingAssembly) {
            _callingAssembly = callingAssembly;
        }

        /// <summary>
        /// Bind the type to an assembly.
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override Type BindToType(string assemblyName, string typeName) {
            Type resultType = null;

            // Try to find inside the calling assembly before going all out and searching EVERYTHING.
            if (_callingAssembly != null) {
                resultType = _callingAssembly.GetType(typeName);
            }

            // The type could not be found in the calling assembly, so try the default type lookup.
            if (resultType == null) {
                // With a type name that is not assembly-qualified, Type.GetType searches only the
                // assembly making the call and mscorlib.
                resultType = Type.GetType(typeName);
            }

            // Last resort: search the assemblies referenced by the calling assembly.
            if (resultType == null && _callingAssembly != null) {

                // First get the referenced assemblies of the calling assembly
                AssemblyName[] loadedAssemblies = _callingAssembly.GetReferencedAssemblies();

                // Now we have to get the base directory again...
                string baseModulePath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(_callingAssembly.Location));

                // The referenced assemblies are tried in the order GetReferencedAssemblies returns
                // them, and the search stops at the first one that has the type.
                foreach (AssemblyName refAssembly in loadedAssemblies) {

                    Assembly assembly = null;

                    // Only use located assemblies that will not throw an exception during reflection-only loading
                    try {
                        // This reflection-only load only probes whether the reference resolves by
                        // name; its result is not searched.
                        assembly = Assembly.ReflectionOnlyLoad(refAssembly.ToString());
                    }
                    catch {
                        // Not loadable for reflection; fall back to loading from the base path below.
                    }
                    Assembly assemblyWasFullyLoaded;

                    // If the assembly was found successfully in reflection-only, then load it up and do the search
                    if (assembly != null) {
                        // This load is not inside a try, so a failure here ends the whole lookup
                        // with an exception.
                        assemblyWasFullyLoaded = Assembly.Load(refAssembly);
                    }
                    else {
                        // Try to load the file out of the assembly base path
                        string localFilePath = System.IO.Path.Combine(baseModulePath, refAssembly.Name + ".dll");
                        try {
                            assemblyWasFullyLoaded = Assembly.LoadFrom(localFilePath);
                        }
                        catch {
                            // A file that cannot be loaded is skipped and the loop moves on.
                            assemblyWasFullyLoaded = null;
                        }
                    }

                    // The assembly loaded correctly so now search for the type
                    if (assemblyWasFullyLoaded != null) {
                        resultType = assemblyWasFullyLoaded.GetType(typeName);
                        // Found it
                        if (resultType != null) {
                            break;
                        }
                    }
                }
            }


            // Pass the result type from this method!
            return resultType;
        }

    }

}
