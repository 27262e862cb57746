/*
 * Converts loosely typed objects to requested types and copies object state. CastToType is the
 * base step: it tries a direct cast, then Convert.ChangeType under a chain of format providers,
 * then a plain cast. ToUInt64 and ToInt64 build on CastToType, and the narrower To… methods go
 * through those 64-bit results before truncating or range-checking them. ToInt and ToInt<TInt>
 * choose among these methods by the target's TypeCode, and IsIntType and IsEnumType decide which
 * path a value takes. ShallowCopy, DeepCopy and CopyProperties copy via MemberwiseClone, a
 * BinaryFormatter round trip, and reflection over matching properties respectively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Api.Extensions
{
    /// <summary>
    /// Object extensions
    /// </summary>
    public static class ObjExtensions
    {
        /// <summary>
        /// Message for the OverflowException thrown by the narrowing conversions when
        /// ignoreOverflow_ is false: {0} is shown as hex and as decimal, and {1} is the target
        /// type's display name, e.g. 70000 for UInt16 gives 0x11170=70000.
        /// </summary>
        public const string CErrFmtValOutsideRange = "The value 0x{0:X}={0} is outside the allowed range of the type '{1}'!";
        #region DirectCast

        /// <summary>
        /// Succeeds only when the runtime type is exactly T or a class derived from T. An interface
        /// T, or a widening such as boxed int to long, fails here and is left to the later steps of
        /// CastToType. Null counts as success with default(T), so CastToType returns true for null
        /// input.
        /// </summary>
        private static bool DirectCast<T>(object obj_, out T result_)
        {
            result_ = default(T);
            if (obj_ == null)
            {
                return true;
            }
            bool ok = false;
            if (obj_.GetType() == typeof(T) || obj_.GetType().IsSubclassOf(typeof(T)))
            {
                try
                {
                    result_ = (T)obj_;
                    ok = true;
                }
                catch
                {
                    ok = false;
                }
            }
            return ok;
        }

        #endregion DirectCast

        #region ChangeType

        /// <summary>
        /// IConvertible conversion with one given provider. A null provider or a non-IConvertible
        /// value fails at once. Any exception from Convert.ChangeType (format, overflow, invalid
        /// cast) becomes false, with result_ left at default(T).
        /// </summary>
        private static bool ChangeType<T>(this object obj_, IFormatProvider fmtProvider_, out T result_)
        {
            result_ = default(T);

            bool ok = false;
            if (fmtProvider_ != null && obj_ is IConvertible)
            {
                try
                    {
                        result_ = (T)Convert.ChangeType(obj_, typeof (T), fmtProvider_);
                        ok = true;
                    }
                catch
                    {
                        ok = false;            
                    }            
            }
            return ok;
        }
        #endregion ChangeType

        #region CastToType

        /// <summary>
        /// Slightly unclear boxing / unboxing behaviors
        /// </summary>
        public static bool CastToType<T>(this object obj_, IFormatProvider fmtProvider_, out T result_)
        {
            // The direct cast runs first, so a value already of type T is taken without a
            // culture-dependent conversion.
            bool ok = DirectCast(obj_, out result_);
            // Providers are tried in order: the caller's, then CurrentUICulture, CurrentCulture
            // and InvariantCulture, stopping at the first success. Example: "12" to int fails the
            // direct cast and succeeds under the first culture tried, giving 12; boxed int -1 to
            // ulong overflows under every culture.
            if (!ok && obj_ is IConvertible)
            {
                if (fmtProvider_ != null)
                {
                    ok = obj_.ChangeType(fmtProvider_, out result_);
                }
                if (!ok)
                {
                    ok = obj_.ChangeType(System.Globalization.CultureInfo.CurrentUICulture, out result_);
                }
                if (!ok)
                {
                    ok = obj_.ChangeType(System.Globalization.CultureInfo.CurrentCulture, out result_);
                }
                if (!ok)
                {
                    ok = obj_.ChangeType(System.Globalization.CultureInfo.InvariantCulture, out result_);
                } 
            }
            // Last resort for targets Convert.ChangeType cannot produce, such as an interface the
            // object implements. For a boxed value type this unboxing needs the exact type, so
            // boxed int -1 to ulong ends here as false.
            if (!ok)
            {
                try
                {
                    result_ = (T) obj_;
                    ok = true;
                }
                catch
                {
                    ok = false;            
                }  
            }
            if (!ok)
            {
                result_ = default(T);                
            }
            return ok;
        }

        /// <summary>
        /// Same as the three-argument form with no explicit provider, so the culture chain starts
        /// at CurrentUICulture.
        /// </summary>
        public static bool CastToType<T>(this object obj_, out T result_)
        {
            return (CastToType(obj_, null, out result_));
        }

        /// <summary>
        /// Returns default(T) on failure, which looks the same as a successful conversion to
        /// default(T) or a null input; use an out overload when the outcome matters.
        /// </summary>
        public static T CastToType<T>(this object obj_, IFormatProvider fmtProvider_ = null)
        {
            T result;
            if (!CastToType(obj_, fmtProvider_, out result))
            {
                result = default(T);
            }
            return result;
        }

        #endregion CastToType

        #region IsEnumType

        /// <summary>
        /// Null is never an enum; otherwise the answer comes from the Type extension applied to the
        /// runtime type.
        /// </summary>
        public static bool IsEnumType(this object obj_)
        {
            if (obj_ == null)
            {
                return false;
            }
            return obj_.GetType().IsEnumType();
        }

        #endregion IsEnumType

        #region IsIntType

        /// <summary>
        /// Same pattern as IsEnumType, deferring to the Type extension IsIntType on the runtime
        /// type.
        /// </summary>
        public static bool IsIntType(this object obj_)
        {
            if (obj_ == null)
            {
                return false;
            }
            return obj_.GetType().IsIntType();
        }
        #endregion IsIntType
        #region IsEnumerable

        /// <summary>
        /// True for anything implementing IEnumerable, which includes strings as well as arrays and
        /// collections.
        /// </summary>
        public static bool IsEnumerable(this object obj_)
        {
            if (obj_ == null)
            {
                return false;
            }
            IEnumerable enumerable = obj_ as IEnumerable;
            if (enumerable != null)
            {
                return true;
            }
            return false;
        }

        #endregion IsEnumerable

        #region IsList

        /// <summary>
        /// Matches constructed List&lt;T&gt; instances by comparing the runtime type's generic
        /// definition with List&lt;&gt;. A non-generic class derived from List&lt;T&gt; fails
        /// because IsGenericType is false, and an array fails for the same reason.
        /// </summary>
        public static bool IsList(this object obj_)
        {
            if (obj_ == null)
                return false;
            Type type = obj_.GetType();

            return (obj_ is IList && type.IsGenericType && type.GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>)));
        }

        #endregion IsList

        #region IsDictionary

        /// <summary>
        /// Dictionary counterpart of IsList. A Hashtable is an IDictionary but is not generic, so
        /// it fails.
        /// </summary>
        public static bool IsDictionary(this object obj_)
        {
            if (obj_ == null)
                return false;
            Type type = obj_.GetType();

            return (obj_ is IDictionary && type.IsGenericType && type.GetGenericTypeDefinition().IsAssignableFrom(typeof(Dictionary<,>)));
        }

        #endregion IsDictionary

        #region ToXXX Int conversions

        #region ToUInt64

        /// <summary>
        /// Widens any value accepted by IsIntType to 64 bits unsigned; null and rejected types give
        /// false with 0. Enums go through the Enum extension, other values through CastToType.
        /// </summary>
        public static bool ToUInt64(this object obj_, out UInt64 ui64Val_)
        {
            ui64Val_ = 0L;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToUInt64(out ui64Val_);
            }
            else
            {
                // A negative signed value fails the unsigned conversion, because Convert overflows
                // and unboxing needs the exact type. The fallback therefore reads it as Int64 and
                // casts the bits, so -1 becomes 0xFFFFFFFFFFFFFFFF in the default unchecked
                // context.
                ok = obj_.CastToType(out ui64Val_);
                if (!ok)
                {
                    Int64 i64Val;
                    ok = obj_.CastToType(out i64Val);
                    if (ok)
                    {
                        ui64Val_ = (UInt64)i64Val;
                    }
                }
            }
            return ok;
        }

        #endregion ToUInt64
        #region ToInt64

        /// <summary>
        /// Mirror of ToUInt64: the signed conversion runs first, then an unsigned fallback.
        /// </summary>
        public static bool ToInt64(this object obj_, out Int64 i64Val_)
        {
            i64Val_ = 0L;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToInt64(out i64Val_);
            }
            else
            {
                // For integral inputs, only ulong values above Int64.MaxValue reach this fallback,
                // and the cast wraps them into negatives: UInt64.MaxValue gives -1.
                ok = obj_.CastToType(out i64Val_);
                if (!ok)
                {
                    UInt64 ui64Val;
                    ok = obj_.CastToType(out ui64Val);
                    if (ok)
                    {
                        i64Val_ = (Int64)ui64Val;
                    }
                }
            }
            return ok;
        }

        #endregion ToInt64

        #region ToUInt32

        /// <summary>
        /// Narrows through ToUInt64. When ignoreOverflow_ is false and the value exceeds
        /// UInt32.MaxValue, it throws OverflowException; otherwise it keeps the low 32 bits, so
        /// 0x100000005 gives 5. A negative input that ToUInt64 reinterprets, such as -1, yields
        /// 0xFFFFFFFF when overflow is ignored and throws otherwise.
        /// </summary>
        public static bool ToUInt32(this object obj_, out UInt32 ui32Val_, bool ignoreOverflow_ = true)
        {
            ui32Val_ = 0;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToUInt32(out ui32Val_, ignoreOverflow_);
            }
            else
            {
                ok = false;
                UInt64 ui64Val;
                if (obj_.ToUInt64(out ui64Val))
                {
                    if (!ignoreOverflow_ && ui64Val > UInt32.MaxValue)
                    {
                        var sFmt = CErrFmtValOutsideRange;
                        sFmt = string.Format(sFmt, ui64Val, TypeExtensions.GetFriendlyName(typeof(UInt32)));
                        throw new OverflowException(sFmt);
                    }
                    ok = true;
                    ui32Val_ = (UInt32)(ui64Val & UInt32.MaxValue);
                }
            }
            return ok;
        }

        #endregion ToUInt32

        #region ToInt32

        /// <summary>
        /// Signed counterpart of ToUInt32. It works from ToInt64 and checks both Int32 bounds when
        /// ignoreOverflow_ is false.
        /// </summary>
        public static bool ToInt32(this object obj_, out Int32 i32Val_, bool ignoreOverflow_ = true)
        {
            i32Val_ = 0;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToInt32(out i32Val_, true);
            }
            else
            {
                ok = false;
                Int64 i64Val;
                if (obj_.ToInt64(out i64Val))
                {
                    if (!ignoreOverflow_ && (i64Val < Int32.MinValue || i64Val > Int32.MaxValue))
                    {
                        var sFmt = CErrFmtValOutsideRange;
                        sFmt = string.Format(sFmt, i64Val, TypeExtensions.GetFriendlyName(typeof(Int32)));
                        throw new OverflowException(sFmt);
                    }
                    ok = true;
                    // The mask keeps the low 32 bits and the cast reads them as two's complement.
                    // -1 masks to 0xFFFFFFFF and comes back as -1, while 0x180000000 masks to
                    // 0x80000000 and becomes Int32.MinValue.
                    i32Val_ = (Int32)(i64Val & UInt32.MaxValue);
                }
            }
            return ok;
        }

        #endregion ToInt32
 
        #region ToUInt16

        /// <summary>
        /// Same scheme as ToUInt32 with a 16-bit bound and mask, e.g. 0x12345 gives 0x2345 when
        /// overflow is ignored.
        /// </summary>
        public static bool ToUInt16(this object obj_, out UInt16 ui16Val_, bool ignoreOverflow_ = true)
        {
            ui16Val_ = 0;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToUInt16(out ui16Val_, true);
            }
            else
            {
                ok = false;
                UInt64 ui64Val;
                if (obj_.ToUInt64(out ui64Val))
                {
                    if (!ignoreOverflow_ && ui64Val > UInt16.MaxValue)
                    {
                        var sFmt = CErrFmtValOutsideRange;
                        sFmt = string.Format(sFmt, ui64Val, TypeExtensions.GetFriendlyName(typeof(UInt16)));
                        throw new OverflowException(sFmt);
                    }
                    ok = true;
                    ui16Val_ = (UInt16)(ui64Val & UInt16.MaxValue);
                }
            }
            return ok;
        }

        #endregion ToUInt16
        #region ToInt16

        /// <summary>
        /// Same scheme as ToInt32 with Int16 bounds. The UInt16 mask plus the signed cast keeps
        /// small negatives intact: -2 masks to 0xFFFE and returns -2, while 40000 becomes -25536.
        /// </summary>
        public static bool ToInt16(this object obj_, out Int16 i16Val_, bool ignoreOverflow_ = true)
        {
            i16Val_ = 0;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToInt16(out i16Val_, true);
            }
            else
            {
                ok = false;
                Int64 i64Val;
                if (obj_.ToInt64(out i64Val))
                {
                    if (!ignoreOverflow_ && (i64Val < Int16.MinValue || i64Val > Int16.MaxValue))
                    {
                        var sFmt = CErrFmtValOutsideRange;
                        sFmt = string.Format(sFmt, i64Val, TypeExtensions.GetFriendlyName(typeof(Int16)));
                        throw new OverflowException(sFmt);
                    }
                    ok = true;
                    i16Val_ = (Int16)(i64Val & UInt16.MaxValue);
                }
            }
            return ok;
        }

        #endregion ToInt16
        #region ToByte

        /// <summary>
        /// Byte variant of the unsigned scheme: the range test uses byte.MaxValue and the low 8
        /// bits are kept, so 300 gives 44.
        /// </summary>
        public static bool ToByte(this object obj_, out byte ui8Val_, bool ignoreOverflow_ = true)
        {
            ui8Val_ = 0;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToByte(out ui8Val_, true);
            }
            else
            {
                ok = false;
                UInt64 ui64Val;
                if (obj_.ToUInt64(out ui64Val))
                {
                    if (!ignoreOverflow_ && ui64Val > byte.MaxValue)
                    {
                        var sFmt = CErrFmtValOutsideRange;
                        sFmt = string.Format(sFmt, ui64Val, TypeExtensions.GetFriendlyName(typeof(byte)));
                        throw new OverflowException(sFmt);
                    }
                    ok = true;
                    ui8Val_ = (byte)(ui64Val & byte.MaxValue);
                }
            }
            return ok;
        }

        #endregion ToByte
        #region ToSByte

        /// <summary>
        /// Signed byte variant: it checks sbyte bounds, then keeps the low 8 bits as two's
        /// complement, so -1 stays -1 and 200 becomes -56.
        /// </summary>
        public static bool ToSByte(this object obj_, out sbyte i8Val_, bool ignoreOverflow_ = true)
        {
            i8Val_ = 0;
            if (obj_ == null)
            {
                return false;
            }
            if (!obj_.IsIntType())
            {
                return false;
            }
            bool ok;
            if (obj_.IsEnumType())
            {
                Enum enumVal = obj_ as Enum;
                ok = enumVal.ToSByte(out i8Val_, true);
            }
            else
            {
                ok = false;
                Int64 i64Val;
                if (obj_.ToInt64(out i64Val))
                {
                    if (!ignoreOverflow_ && (i64Val < sbyte.MinValue || i64Val > sbyte.MaxValue))
                    {
                        var sFmt = CErrFmtValOutsideRange;
                        sFmt = string.Format(sFmt, i64Val, TypeExtensions.GetFriendlyName(typeof(sbyte)));
                        throw new OverflowException(sFmt);
                    }
                    ok = true;
                    i8Val_ = (sbyte)(i64Val & byte.MaxValue);
                }
            }
            return ok;
        }
        #endregion ToSByte

        #region ToInt<TInt>
        /// <summary>
        /// Generic front end to ToInt. The type argument must pass IsIntType, or ArgumentException
        /// is thrown before any conversion.
        /// </summary>
        public static bool ToInt<TInt>(this object obj_, out TInt intVal_, bool ignoreOverflow_ = true) where TInt : struct
        {
            var tIntType = typeof (TInt);
            if (!tIntType.IsIntType())
            {
                throw new ArgumentException("TInt");
            }
            object valObj;
            bool ok = obj_.ToInt(tIntType, out valObj, ignoreOverflow_);
            // ToInt returns the value boxed as the base type it switched on, and unboxing needs an
            // exact match. The dynamic cast lets the runtime binder apply an explicit conversion
            // to TInt instead.
            intVal_ = (TInt)(dynamic)valObj;
            return ok;
        }
        #endregion ToInt<TInt>

        #region ToInt
         
        /// <summary>
        /// Chooses the conversion by the TypeCode of intType_ after GetBaseType and returns the
        /// result boxed as that code's type. The Int64 and UInt64 cases take no ignoreOverflow_
        /// because those methods have no range check. A type code with no case leaves intVal_ null
        /// and returns false.
        /// </summary>
        public static bool ToInt(this object obj_, Type intType_, out object intVal_, bool ignoreOverflow_ = true)
        {
            if (intType_ == null)
            {
                throw new ArgumentNullException("intType_");
            }
            if (!intType_.IsIntType())
            {
                throw new ArgumentException("intType_");
            }
            intType_ = intType_.GetBaseType();
            bool ok = false;
            intVal_ = null;
            switch (Type.GetTypeCode(intType_))
            {
                case TypeCode.Int64:
                    Int64 i64Val;
                    ok = obj_.ToInt64(out i64Val);
                    intVal_ = i64Val;
                    break;
                case TypeCode.UInt64:
                    UInt64 ui64Val;
                    ok = obj_.ToUInt64(out ui64Val);
                    intVal_ = ui64Val;
                    break;
                case TypeCode.Int32:
                    Int32 i32Val;
                    ok = obj_.ToInt32(out i32Val, ignoreOverflow_);
                    intVal_ = i32Val;
                    break;
                case TypeCode.UInt32:
                    UInt32 ui32Val;
                    ok = obj_.ToUInt32(out ui32Val, ignoreOverflow_);
                    intVal_ = ui32Val;
                    break;
                case TypeCode.Int16:
                    Int16 i16Val;
                    ok = obj_.ToInt16(out i16Val, ignoreOverflow_);
                    intVal_ = i16Val;
                    break;
                case TypeCode.UInt16:
                    UInt16 ui16Val;
                    ok = obj_.ToUInt16(out ui16Val, ignoreOverflow_);
                    intVal_ = ui16Val;
                    break;
                case TypeCode.SByte:
                    sbyte i8Val;
                    ok = obj_.ToSByte(out i8Val, ignoreOverflow_);
                    intVal_ = i8Val;
                    break;
                case TypeCode.Byte:
                    byte ui8Val;
                    ok = obj_.ToByte(out ui8Val, ignoreOverflow_);
                    intVal_ = ui8Val;
                    break;
            }
            return ok;
        }
        #endregion ToInt

        #endregion ToXXX Int conversions

        #region ShallowCopy, DeepCopy & CopyProperties

        #region ShallowCopy

        /// <summary>
        /// A shallow copy of an object is a copy whose values are the same as those of the original object. If the field is a value type, a bit-by-bit copy of the field is performed. 
        /// If it is a reference type, a reference to the object is copied. Thus, if the original object or its clone makes a change to a reference type, the other object reflects that change.)
        /// </summary>
        public static object ShallowCopy(this object obj_)
        {
            // MemberwiseClone is protected on Object, so it is reached through reflection. With
            // Instance and NonPublic, GetMethod finds the inherited method on any runtime type,
            // and Invoke returns a new object of that runtime type with its fields copied.
            if (obj_ == null)
                return null;
            object result = null;
            MethodInfo mi = obj_.GetType().GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);
            if (mi != null)
            {
                result = mi.Invoke(obj_, null);
            }
            return result;
        }

        /// <summary>
        /// Typed wrapper over ShallowCopy(object); the clone has the same runtime type as inst_, so
        /// the as-cast yields it as T.
        /// </summary>
        public static T ShallowCopy<T>(this T inst_) where T : class
        {
            if (inst_ == null)
            {
                return default(T);
            }
            T result = ShallowCopy((object)inst_) as T;
            return result;
        }
        #endregion ShallowCopy

        #region DeepCopy

        /// <summary>
        /// Copies the whole object graph by serializing it with BinaryFormatter into memory and
        /// reading it back. Every type in the graph must be serializable, otherwise Serialize
        /// throws and no copy is returned.
        /// </summary>
        public static T DeepCopy<T>(this T inst_) where T : class
        {
            if (inst_ == null)
                return default(T);
            T result = default(T);
            using (var ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, inst_);
                // Serialize leaves the stream positioned at its end; without rewinding,
                // Deserialize would find no data to read.
                ms.Seek(0, SeekOrigin.Begin);
                result = (T)bf.Deserialize(ms);
            }
            return result;
        }
        #endregion DeepCopy

        #region CopyProperties

        /// <summary>
        /// Assigns each readable source property to the destination property with the same name
        /// (ordinal) whose type can accept it. Visibility flags widen the candidates: protected and
        /// internal by default, private and static only on request. A null source or the same
        /// instance is a no-op; a null destination throws.
        /// </summary>
        public static void CopyProperties<TDest, TSrc>(this TDest dest_, TSrc src_, bool copyProtectedAndInternal_ = true, bool copyPrivate_ = false, bool copyStatic_ = false)
            where TDest : class
            where TSrc : class
        {
            if (dest_ == null)
            {
                throw new ArgumentNullException("dest_");
            }
            if (src_ == null)
            {
                return;
            }
            // Reference comparison through object, so a user-defined == on either type is not
            // consulted.
            if ((object)dest_ == (object)src_)
            {
                return;
            }
            BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Instance;
            // NonPublic covers protected, internal and private together, so the finer choice among
            // them is made by the visibility filters below.
            if (copyProtectedAndInternal_ || copyPrivate_) bindingFlags |= BindingFlags.NonPublic;
            if (copyStatic_) bindingFlags |= BindingFlags.Static;
            Type destType = dest_.GetType();
            Type srcType = src_.GetType();

            // A destination property needs both a concrete getter and a concrete setter; static
            // accessors are kept only with copyStatic_.
            var destPi = destType
                .GetProperties(bindingFlags)
                .Where(pi_ => pi_.GetMethod != null 
                           && !pi_.GetMethod.IsAbstract 
                           && (copyStatic_ || !pi_.GetMethod.IsStatic)
                           && pi_.SetMethod != null 
                           && !pi_.SetMethod.IsAbstract 
                           && (copyStatic_ || !pi_.SetMethod.IsStatic)
                ).ToList();
            // Both accessors must pass: public always, protected or internal forms with
            // copyProtectedAndInternal_, private with copyPrivate_, and any static accessor with
            // copyStatic_. Example: copyPrivate_ alone sets NonPublic, yet a protected setter is
            // still dropped here.
            destPi = destPi.Where(pi_ =>   (     pi_.GetMethod.IsPublic 
                                              || (   copyProtectedAndInternal_ 
                                                  && ( pi_.GetMethod.IsFamily 
                                                           || pi_.GetMethod.IsAssembly 
                                                           || pi_.GetMethod.IsFamilyOrAssembly 
                                                           || pi_.GetMethod.IsFamilyAndAssembly
                                                         )
                                                 )
                                              || (copyPrivate_ && pi_.GetMethod.IsPrivate)
                                              || (copyStatic_ && pi_.GetMethod.IsStatic)
                                            )
                                            && (     pi_.SetMethod.IsPublic 
                                               || (copyProtectedAndInternal_ 
                                                   && (pi_.SetMethod.IsFamily 
                                                             || pi_.SetMethod.IsAssembly 
                                                             || pi_.SetMethod.IsFamilyOrAssembly 
                                                             || pi_.SetMethod.IsFamilyAndAssembly
                                                      )
                                                  )
                                               || (copyPrivate_ && pi_.SetMethod.IsPrivate)
                                               || (copyStatic_ && pi_.SetMethod.IsStatic)
                                              )
           ).ToList();

            // Source properties need only a concrete getter, filtered by the same visibility
            // rules.
            var srcPi = srcType.GetProperties(bindingFlags)
                  .Where(pi_ => pi_.GetMethod != null && !pi_.GetMethod.IsAbstract && (copyStatic_ || !pi_.GetMethod.IsStatic)).ToList();

            srcPi = srcPi.Where(pi_ => pi_.GetMethod.IsPublic
                                || (copyProtectedAndInternal_
                                && (pi_.GetMethod.IsFamily
                                || pi_.GetMethod.IsAssembly
                                || pi_.GetMethod.IsFamilyOrAssembly
                                || pi_.GetMethod.IsFamilyAndAssembly))
                                || (copyPrivate_ && pi_.GetMethod.IsPrivate)
                                || (copyStatic_ && pi_.GetMethod.IsStatic)
                                ).ToList();

            // dummy records that a DoNotCopyAttribute on either side asked to copy only between
            // identical property types.
            bool dummy;
            foreach (var piSrc in srcPi)
            {
                dummy = false;
                // A source DoNotCopy without OnlyIfSameType skips the property outright. With
                // OnlyIfSameType it is only flagged, and the type test waits until a destination
                // is found.
                DoNotCopyAttribute attribute = piSrc.GetCustomAttributes(typeof(DoNotCopyAttribute), true).FirstOrDefault() as DoNotCopyAttribute;
                if (attribute != null && attribute.DoNotCopy)
                {
                    if (attribute.OnlyIfSameType)
                    {
                        dummy = true;
                    }
                    else
                    {
                        continue;
                    }
                }
                // The destination type must accept the source type, e.g. a source List<int> may
                // fill a destination IEnumerable<int> but not the reverse.
                PropertyInfo piDest = destPi.FirstOrDefault(piDest_ => piDest_.Name.Equals(piSrc.Name, StringComparison.Ordinal) && piDest_.PropertyType.IsAssignableFrom(piSrc.PropertyType));
                if (piDest == null)
                {
                    continue;
                }
                // The destination's own DoNotCopyAttribute is checked the same way, so either side
                // can veto or restrict the copy.
                attribute = piDest.GetCustomAttributes(typeof(DoNotCopyAttribute), true).FirstOrDefault() as DoNotCopyAttribute;
                if (attribute != null && attribute.DoNotCopy)
                {
                    if (attribute.OnlyIfSameType)
                    {
                        dummy = true;
                    }
                    else
                    {
                        continue;
                    }
                }
                // With the flag set, assignability is not enough: a List<int> source into an
                // IEnumerable<int> destination is skipped, and only identical types are copied.
                if (dummy)
                {
                    if (piSrc.PropertyType != piDest.PropertyType) continue;
                }
                // A failing getter or setter is swallowed for that property alone, so the
                // remaining properties are still copied.
                try
                {
                    // ICloneable values are stored as their Clone() result: a new shallow array
                    // for an array, the same instance for a string. Other non-null values are
                    // assigned by reference.
                    var srcVal = piSrc.GetValue(src_);
                    if (srcVal == null)
                    {
                        piDest.SetValue(dest_, null);
                    }
                    else if (srcVal is ICloneable)
                    {
                        ICloneable cloneable = (ICloneable)srcVal;
                        piDest.SetValue(dest_, cloneable.Clone());
                    }
                    else
                    {
                        piDest.SetValue(dest_, srcVal);
                    }
                }
                catch { }
            }
        }

        #endregion CopyProperties


        #endregion ShallowCopy, DeepCopy & CopyProperties

    }
}
