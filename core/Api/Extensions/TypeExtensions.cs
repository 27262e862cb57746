/*
 * Reflection helpers on Type and on type-name strings: assignability checks, cached value-type
 * sizes, attribute lookup, default values, readable names, integer classification through enums,
 * and a search of loaded assemblies for a type by name. GetFullName supplies table keys and
 * fallbacks, GetFriendlyName lets searches match generic names written with angle brackets, and
 * GetBaseType underlies the integer and sign checks. The size cache is the only shared state.
 */
using System.Reflection.Emit;

namespace Taldetec.Api.Extensions
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public static class TypeExtensions
    {
        /// <summary>
        /// False for equal types and any null argument, otherwise assignability decides:
        /// List&lt;int&gt; implements IList&lt;int&gt;, while IList&lt;int&gt; does not implement
        /// itself.
        /// </summary>
        public static bool Implements(this Type type_, Type implementedType_)
        {
            if((implementedType_ == null) || (type_ == null) || (implementedType_ == type_)) {
                return false;
            }

            return implementedType_.IsAssignableFrom(type_);
        }

        public static bool Implements<TImplemented>(this Type type_)
        {
            if(type_ == null) {
                return false;
            }

            return Implements(type_, typeof(TImplemented));
        }

        #region /* Type <> Size */

        /// <summary>
        /// Each size is computed once by emitting IL; under contention GetOrAdd may run the factory
        /// more than once but keeps one result.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, int> _sizeCache = new ConcurrentDictionary<Type, int>();

        /// <summary>
        /// Measures Nullable&lt;T&gt;, which includes its HasValue flag, so int? reports more than
        /// int; a null argument throws ArgumentNullException.
        /// </summary>
        public static int SizeOf<T>(this T? obj_)
            where T : struct
        {
            if(!obj_.HasValue) {
                throw new ArgumentNullException("obj_");
            }

            return SizeOf(typeof(Nullable<T>));
        }

        /// <summary>
        /// For a struct the boxed runtime type equals T, so this measures T itself.
        /// </summary>
        public static int SizeOf<T>(this T obj_)
            where T : struct
        {
            return SizeOf(obj_.GetType());
        }

        /// <summary>
        /// Uses the IL sizeof opcode, giving the managed size, e.g. 4 for int and 1 for bool, which
        /// can differ from marshalled sizes.
        /// </summary>
        public static int SizeOf(this Type type_)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            if(!type_.IsValueType) {
                throw new ArgumentException("argument must be a value type!", "type_");
            }

            return _sizeCache.GetOrAdd(type_, type2_ =>
                                              {
                                                  var method = new DynamicMethod("$", typeof(int), Type.EmptyTypes);
                                                  ILGenerator gen = method.GetILGenerator();

                                                  gen.Emit(OpCodes.Sizeof, type2_);
                                                  gen.Emit(OpCodes.Ret);

                                                  var func = (Func<int>)method.CreateDelegate(typeof(Func<int>));
                                                  return func();
                                              });
        }

        #endregion /* Type <> Size */


        #region /* Attributes */

        /// <summary>
        /// Iterator method, so checks and reflection run only on enumeration; a null argument gives
        /// an empty sequence. Inherited attributes are included unless onlyDirectType_ is set.
        /// </summary>
        public static IEnumerable<Attribute> GetAttributes(this Type type_, Type typeAttr_, bool onlyDirectType_ = false)
        {
            if((type_ == null) || (typeAttr_ == null)) {
                yield break;
            }

            var attrs = Attribute.GetCustomAttributes(type_, typeAttr_, !onlyDirectType_);
            if(attrs.Length > 0) {
                foreach(var attr in attrs) {
                    var curAttrType = attr.GetType();
                    if((curAttrType == typeAttr_) || curAttrType.IsSubclassOf(typeAttr_)) {
                        yield return attr;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null rather than an empty sequence for a null type.
        /// </summary>
        public static IEnumerable<TAttr> GetAttributes<TAttr>(this Type type_, bool onlyDirectType_ = false)
            where TAttr : Attribute
        {
            if(type_ == null) {
                return null;
            }

            var ret = GetAttributes(type_, typeof(TAttr), onlyDirectType_).CastToType<IEnumerable<TAttr>>();
            return ret;
        }

        /// <summary>
        /// First attribute reflection returns, or null when none is applied or an argument is null;
        /// inheritance follows onlyDirectType_.
        /// </summary>
        public static Attribute GetAttribute(this Type type_, Type typeAttr_, bool onlyDirectType_ = false)
        {
            if((type_ == null) || (typeAttr_ == null)) {
                return null;
            }

            var ret = (Attribute)type_.GetCustomAttributes(typeAttr_, !onlyDirectType_).FirstOrDefault();
            return ret;
        }

        public static TAttr GetAttribute<TAttr>(this Type type_, bool onlyDirectType_ = false)
            where TAttr : Attribute
        {
            var ret = GetAttribute(type_, typeof(TAttr), onlyDirectType_) as TAttr;
            return ret;
        }

        #endregion /* Attributes */


        #region /* Value Type NULL value */

        /// <summary>
        /// Gets the default value of the specified value type argument
        /// </summary>
        public static object GetDefault(this Type type_)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            // Reference types, void and Nullable<T> give null, so typeof(int?) yields null while
            // typeof(int) yields a boxed 0 below.
            if(!type_.IsValueType || (type_ == typeof(void)) || (Nullable.GetUnderlyingType(type_) != null)) {
                return null;
            }

            // Open generic value types have no instance to create, so they are rejected.
            if(type_.ContainsGenericParameters) {
                string msg_ = "The supplied value type ({0}) contains generic parameters; the default value cannot be retrieved";
                throw new ArgumentException(string.Format(msg_, GetFriendlyName(type_, true)), "type_");
            }

            // Activator.CreateInstance on a value type returns its zeroed default.
            if(type_.IsPrimitive || !type_.IsNotPublic) {
                return Activator.CreateInstance(type_);
            }

            {
                string msg_ = "The supplied value type ({0}) is not publicly visible; the default value cannot be retrieved";
                throw new ArgumentException(string.Format(msg_, GetFriendlyName(type_, true)), "type_");
            }
        }

        #endregion /* Value Type NULL value */


        #region /* Formatted type names */

        public static string GetFullName(this Type type_)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            // FullName is null for generic parameters, so the base type's name is used: an
            // unconstrained T yields "System.Object"; Name is the last resort.
            var fullName = type_.FullName;
            if((fullName == null) && (type_.BaseType != null)) {
                fullName = type_.BaseType.FullName;
            }

            if(fullName == null) {
                fullName = type_.Name;
            }

            return fullName;
        }

        /// <summary>
        /// Replaces backtick arity with angle brackets, recursing into arguments:
        /// Dictionary&lt;string, List&lt;int&gt;&gt; gives "Dictionary&lt;String,
        /// List&lt;Int32&gt;&gt;".
        /// </summary>
        public static string GetFriendlyName(this Type type_, bool getFullName_ = false)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            string fullName = getFullName_ ? type_.GetFullName() : type_.Name;
            fullName = fullName ?? String.Empty;
            if(!type_.IsGenericType) {
                return fullName;
            }

            // A closed generic's FullName carries bracketed assembly-qualified arguments after the
            // backtick; cutting there drops them so the recursive arguments replace them.
            int idx = fullName.IndexOf('`');
            if(idx > 0) {
                fullName = fullName.Remove(idx);
            }

            var typeArgs = type_.GetGenericArguments();
            fullName += "<";
            for(int argIdx = 0; argIdx < typeArgs.Length; argIdx++) {
                string typeArg = GetFriendlyName(typeArgs[argIdx], getFullName_);
                if(argIdx > 0) {
                    fullName += ", ";
                }

                fullName += typeArg ?? String.Empty;
            }

            fullName += ">";
            return fullName;
        }

        #endregion /* Formatted type names */

        #region /* Enum- ///Primitive- Types */

        public static Type GetBasePrimitiveType<T>()
        {
            var type_ = typeof(T);

            var baseType = GetBaseType(type_);
            return baseType;
        }

        /// <summary>
        /// Gets the base type of the specified type. If the type or it's base type is an enumeration, the underlying type is returned
        /// </summary>
        public static Type GetBaseType(this Type type_)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            // Stops at an enum (replaced by its underlying type), a primitive, string or object. A
            // byte-based enum gives Byte, decimal and DateTime end at Object because they are not
            // primitive, and interfaces end at null because their BaseType is null.
            Type currentType = type_;
            while(currentType != null) {
                if(currentType.IsEnum) {
                    currentType = Enum.GetUnderlyingType(currentType);
                    break;
                }

                if(currentType.IsPrimitive) {
                    break;
                }

                if(currentType == typeof(string)) {
                    break;
                }

                if(currentType == typeof(object)) {
                    break;
                }

                currentType = currentType.BaseType;
            }

            return currentType;
        }

        public static bool IsEnumType<T>()
        {
            var type_ = typeof(T);

            var isEnum = IsEnumType(type_);
            return isEnum;
        }

        public static bool IsEnumType(this Type type_)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            // Checks the type and its ancestors; ordinary types run out at Object without a match.
            Type currentType = type_;
            while(currentType != null) {
                if(currentType.IsEnum) {
                    return true;
                }
                currentType = currentType.BaseType;
            }

            return false;
        }

        public static bool IsIntType<T>()
        {
            var type_ = typeof(T);

            var isInt = IsIntType(type_);
            return isInt;
        }

        public static bool IsIntType(this Type type_)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            // Enums count by their underlying type; char, bool, floating types, decimal and a null
            // base give false.
            var baseType = GetBaseType(type_);
            if(baseType == null) {
                return false;
            }

            bool isInt = false;
            switch(Type.GetTypeCode(baseType)) {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    isInt = true;
                    break;
            }

            return isInt;
        }

        /// <summary>
        /// Gets whether or not the type is signed. 
        /// If the type or it's base type is an enumeration, the underlying type is evaluated.
        /// </summary>
        public static bool? IsSignedType<T>()
        {
            var type_ = typeof(T);

            var isSigned = IsSignedType(type_);
            return isSigned;
        }

        /// <summary>
        /// Gets whether or not the type is signed. 
        /// If the type or it's base type is an enumeration, the underlying type is evaluated.
        /// </summary>
        public static bool? IsSignedType(this Type type_)
        {
            if(type_ == null) {
                throw new ArgumentNullException("type_");
            }

            var baseType = GetBaseType(type_);
            if(baseType == null) {
                return null;
            }

            // Integer types give true or false; float, double, decimal and all others give null.
            bool? isSigned = null;
            switch(Type.GetTypeCode(baseType)) {
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    isSigned = true;
                    break;

                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    isSigned = false;
                    break;
            }

            return isSigned;
        }

        /// <summary>
        /// Gets whether or not the type is unsigned. 
        /// If the type or it's base type is an enumeration, the underlying type is evaluated.
        /// </summary>
        public static bool? IsUnsignedType<T>()
        {
            var type_ = typeof(T);

            var isUnsigned = IsUnsignedType(type_);
            return isUnsigned;
        }

        /// <summary>
        /// Gets whether or not the type is unsigned. 
        /// If the type or it's base type is an enumeration, the underlying type is evaluated.
        /// </summary>
        public static bool? IsUnsignedType(this Type type_)
        {
            // Negation keeps null for non-integer types.
            var isUnsigned = IsSignedType(type_);
            if(isUnsigned.HasValue) {
                isUnsigned = !isUnsigned.Value;
            }

            return isUnsigned;
        }

        #endregion /* Enum- ///Primitive- Types */


        #region /* Load types from assemblies */

        /// <summary>
        /// Looks for a type object that has the supplied type name
        /// </summary>
        public static Type GetType(this String typeName_, bool ignoreCase_ = false, bool onlyExportedTypes_ = true)
        {
            // Called with no arguments, text.GetType() binds to Object.GetType, so reaching this
            // search needs an argument or a static call; blank names throw.
            if(String.IsNullOrWhiteSpace(typeName_)) {
                throw new ArgumentNullException("typeName_");
            }

            typeName_ = typeName_.Trim();

            IEqualityComparer<string> comparer_ = StringComparer.Ordinal;
            var comparison_ = StringComparison.Ordinal;
            if(ignoreCase_) {
                comparer_ = StringComparer.OrdinalIgnoreCase;
                comparison_ = StringComparison.OrdinalIgnoreCase;
            }

            // The calling assembly is searched first, so its types win over same-named types
            // elsewhere.
            var callingAssembly = Assembly.GetCallingAssembly();

            Type type = null;
            Dictionary<string, Type> assemblyTypesDict = null;
            // At most two passes: the flip makes the first pass match full names and the second
            // simple names, and the loop stops after a match or the second pass; "System.String"
            // is found in the first, "String" only in the second.
            var useFullName_ = false;
            do {
                useFullName_ = !useFullName_;

                // Tables are rebuilt per assembly in every pass; nothing is cached between calls.
                assemblyTypesDict = GetOrderedAssemblyTypes(callingAssembly, onlyExportedTypes_, comparer_);
                if(assemblyTypesDict != null) {
                    type = FindType(assemblyTypesDict, typeName_, useFullName_, comparison_);
                }

                if(type == null) {
                    var assemblies_ = AppDomain.CurrentDomain.GetAssemblies();
                    foreach(var ass_ in assemblies_) {
                        if(ass_.Equals(callingAssembly)) {
                            continue;
                        }

                        assemblyTypesDict = GetOrderedAssemblyTypes(ass_, onlyExportedTypes_, comparer_);
                        if(assemblyTypesDict != null) {
                            type = FindType(assemblyTypesDict, typeName_, useFullName_, comparison_);
                            if(type != null) {
                                break;
                            }
                        }
                    }
                }
            } while((type == null) && useFullName_);

            return type;
        }

        private static Type FindType(Dictionary<string, Type> dict_, string typeName_, bool useFullName_, StringComparison comparison_)
        {
            if((dict_ == null) || (dict_.Count == 0)) {
                return null;
            }

            if(String.IsNullOrWhiteSpace(typeName_)) {
                return null;
            }

            // First hit in dictionary order wins. Each type is tried by raw name, e.g. "List`1",
            // then friendly name, e.g. "List<T>" in the simple pass; in the full pass T resolves
            // through GetFullName to "System.Object", giving
            // "System.Collections.Generic.List<System.Object>".
            Type retType = null;
            foreach(var item in dict_) {
                var currentType = item.Value;
                string fullTypeName;
                if(useFullName_) {
                    fullTypeName = currentType.GetFullName();
                } else {
                    fullTypeName = currentType.Name;
                }

                if(typeName_.Equals(fullTypeName, comparison_)) {
                    retType = currentType;
                    break;
                }

                fullTypeName = GetFriendlyName(currentType, useFullName_);
                if(typeName_.Equals(fullTypeName, comparison_)) {
                    retType = currentType;
                    break;
                }
            }

            return retType;
        }

        /// <summary>
        /// Keys types by full name and keeps the first type per key. When some types fail to load,
        /// the exception's partial list is used; an empty table comes back as null, so callers need
        /// one check.
        /// </summary>
        private static Dictionary<string, Type> GetOrderedAssemblyTypes(Assembly ass_, bool onlyExportedTypes_, IEqualityComparer<string> comparer_ = null)
        {
            if(ass_ == null) {
                throw new ArgumentNullException("ass_");
            }

            if(comparer_ == null) {
                comparer_ = StringComparer.Ordinal;
            }

            Dictionary<string, Type> retDict = null;
            Type[] types = null;

            try {
                if(onlyExportedTypes_) {
                    types = ass_.GetExportedTypes();
                } else {
                    types = ass_.GetTypes();
                }
            } catch(ReflectionTypeLoadException exp_) {
                types = exp_.Types;
            }

            if(types != null) {
                retDict = new Dictionary<string, Type>(types.Length);

                foreach(var item in types) {
                    // Null entries from the partial type list are skipped, as GetFullName would throw on them.
                    if(item == null) {
                        continue;
                    }

                    string fullTypeName = GetFullName(item);
                    if(String.IsNullOrWhiteSpace(fullTypeName)) {
                        continue;
                    }

                    if(!retDict.ContainsKey(fullTypeName)) {
                        retDict.Add(fullTypeName, item);
                    }
                }
            }

            if((retDict != null) && (retDict.Count == 0)) {
                retDict = null;
            }

            return retDict;
        }

        #endregion /* Load types from assemblies */
    }
}
