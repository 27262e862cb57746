/*
 * Creates DataItem instances of a type known only at run time by calling one of its constructors
 * through a compiled expression tree, instead of using reflection on every call. Each public New
 * and TryNew overload picks a nested static helper class that matches its argument list, asks it
 * for a delegate, and invokes that delegate with its arguments. Each helper looks in its own
 * static ConcurrentDictionary keyed by the target Type. On a miss it asks
 * TryCreateLambdaExpression for a constructor with the requested parameter types, then compiles
 * the lambda and caches it. New throws ArgumentException when no constructor fits, while TryNew
 * returns false with the message; failed lookups are not cached, so they repeat the reflection
 * search on every call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Taldetec.Api.Data.DataItems
{
    /// <summary>
    /// Each helper class is generic over the argument types, so every closed generic form gets its
    /// own static dictionary. A cache entry is therefore keyed by the pair of argument signature
    /// and target type. For example, New&lt;int, string&gt; and New&lt;int, bool&gt; on the same
    /// type X compile and store two separate delegates.
    /// </summary>
    public static class DataItemInstantiator
    {  
        // https://blogs.msdn.microsoft.com/seteplia/2017/02/01/dissecting-the-new-constraint-in-c-a-perfect-example-of-a-leaky-abstraction/
        // https://stackoverflow.com/questions/12764977/how-to-construct-generic-types-dynamically-that-take-certain-parameters

        private static class InstantiatorImpl
        {
            /// <summary>
            /// Cache of delegates that call the parameterless constructor of each target type; only
            /// CtorFunc0 fills it.
            /// </summary>
            private static readonly ConcurrentDictionary<Type, Func<DataItem>>
                _dict0 = new ConcurrentDictionary<Type, Func<DataItem>>();

            /// <summary>
            /// Cache of delegates that call a constructor taking (int, string, bool,
            /// DataItemCategory), the only fixed signature here that does not start with a
            /// DataItemCollection.
            /// </summary>
            private static readonly ConcurrentDictionary<Type, Func<int, string, bool, DataItemCategory,
                DataItem>> _dict = new ConcurrentDictionary<Type, Func<int, string, bool, DataItemCategory,
                DataItem>>();

            /// <summary>
            /// Returns true with a cached or newly compiled delegate when instType_ has a
            /// parameterless constructor, public or not. Otherwise returns false with func_ null
            /// and errMsg_ set. A null instType_ makes the dictionary lookup throw
            /// ArgumentNullException, because ConcurrentDictionary rejects null keys.
            /// </summary>
            public static bool CtorFunc0(out Func<DataItem> func_, out string errMsg_,
                Type instType_)
            {
                // Fast path: after the first success for a type, later calls skip both the
                // reflection search and the compilation.
                if (_dict0 != null && _dict0.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                // Reset so that a failed build leaves func_ null for the caller; the out parameter
                // must be assigned on every path in any case.
                func_ = null;
                Expression<Func<DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_);
                if (isValid && fx != null)
                {
                    // Compiling is the costly step. If two threads miss the cache for the same
                    // type at once, both compile, TryAdd keeps only the first delegate, and the
                    // second thread still returns and uses the one it compiled itself.
                    func_ = fx.Compile();
                    _dict0?.TryAdd(instType_, func_);
                }

                // isValid is false only when no matching constructor was found, so errMsg_ is set
                // exactly in that case.
                return isValid;
            }

            /// <summary>
            /// Same cache-then-build pattern as CtorFunc0, for the (int, string, bool,
            /// DataItemCategory) signature. The typeof list passed on must follow the order of the
            /// Func parameters, or Expression.Lambda rejects the mismatch.
            /// </summary>
            public static bool CtorFunc(out Func<int, string, bool, DataItemCategory, DataItem> func_,
                out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<int, string, bool, DataItemCategory, DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(int), typeof(string), typeof(bool), typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Helper for constructors shaped (collection, id, name, value, valid flag, category). The
        /// non-generic overloads use it closed over object, so they look for a constructor whose
        /// value parameter is declared as object, and they share their cache with
        /// New&lt;object&gt;.
        /// </summary>
        private static class InstantiatorImpl1<TValue>
        {
            /// <summary>
            /// There is one dictionary per TValue, because static fields of a generic class are
            /// separate for each closed type.
            /// </summary>
            private static readonly ConcurrentDictionary<Type, Func<DataItemCollection, int, string, TValue, bool,
                DataItemCategory, DataItem>> _dict = new ConcurrentDictionary<Type, Func<DataItemCollection, int,
                    string, TValue, bool, DataItemCategory, DataItem>>();

            public static bool CtorFunc(out Func<DataItemCollection, int, string, TValue, bool, DataItemCategory,
                    DataItem> func_,
                out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, int, string, TValue, bool, DataItemCategory, DataItem>> fx;
                // The argument types mirror the Func type parameters one for one. TValue is the
                // static type the caller used, not the run-time type of the value passed later.
                bool isValid = DataItemInstantiator.TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(DataItemCollection), typeof(int), typeof(string), typeof(TValue), typeof(bool),
                    typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Helper for constructors with two value/flag pairs, shaped (collection, id, name, value,
        /// flag, value2, flag2, category); both values share the single type TValue.
        /// </summary>
        private static class InstantiatorImpl2<TValue>
        {
            private static readonly ConcurrentDictionary<Type, Func<DataItemCollection, int, string, TValue, bool,
                TValue, bool, DataItemCategory, DataItem>> _dict = new ConcurrentDictionary<Type, Func<DataItemCollection,
                    int, string, TValue, bool, TValue, bool, DataItemCategory, DataItem>>();

            public static bool
                CtorFunc(out Func<DataItemCollection, int, string, TValue, bool, TValue, bool, DataItemCategory,
                        DataItem>
                    func_, out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, int, string, TValue, bool, TValue, bool, DataItemCategory, DataItem>>
                    fx;
                bool isValid =
                    TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                        typeof(DataItemCollection), typeof(int), typeof(string), typeof(TValue), typeof(bool),
                        typeof(TValue), typeof(bool), typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Helpers by arity: this class and the following InstantiatorImpl classes take one to six
        /// arbitrary argument types, placed between a leading DataItemCollection and a trailing
        /// DataItemCategory. The non-generic InstantiatorImpl is a distinct class despite the
        /// shared name.
        /// </summary>
        private static class InstantiatorImpl<TA>
        {
            private static readonly ConcurrentDictionary<Type, Func<DataItemCollection, TA, DataItemCategory, DataItem>>
                _dict =
                    new ConcurrentDictionary<Type, Func<DataItemCollection, TA, DataItemCategory, DataItem>>();

            public static bool CtorFunc(out Func<DataItemCollection, TA, DataItemCategory, DataItem> func_,
                out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, TA, DataItemCategory, DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(DataItemCollection), typeof(TA), typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// InstantiatorImpl&lt;int, string&gt; and InstantiatorImpl&lt;string, int&gt; are
        /// different closed types. They keep separate caches and match constructors whose middle
        /// parameters come in those different orders.
        /// </summary>
        private static class InstantiatorImpl<TA, TB>
        {
            private static readonly
                ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, DataItemCategory, DataItem>> _dict =
                    new ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, DataItemCategory, DataItem>>();

            public static bool CtorFunc(out Func<DataItemCollection, TA, TB, DataItemCategory, DataItem> func_,
                out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, TA, TB, DataItemCategory, DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Three-argument form of the same pattern; the constructor parameters must be
        /// (DataItemCollection, TA, TB, TC, DataItemCategory) in that order.
        /// </summary>
        private static class InstantiatorImpl<TA, TB, TC>
        {
            private static readonly
                ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, DataItemCategory, DataItem>> _dict =
                    new ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, DataItemCategory, DataItem>>();

            public static bool CtorFunc(out Func<DataItemCollection, TA, TB, TC, DataItemCategory, DataItem> func_,
                out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, TA, TB, TC, DataItemCategory, DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Four-argument form; together with the collection and the category, the target
        /// constructor has six parameters.
        /// </summary>
        private static class InstantiatorImpl<TA, TB, TC, TD>
        {
            private static readonly
                ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory, DataItem>>
                _dict =
                    new ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory,
                        DataItem>>();

            public static bool CtorFunc(out Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory, DataItem> func_,
                out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory, DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(TD), typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Five-argument form; the delegate passes seven parameters, with the collection first and
        /// the category last.
        /// </summary>
        private static class InstantiatorImpl<TA, TB, TC, TD, TE>
        {
            private static readonly
                ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory, DataItem>>
                _dict =
                    new ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory,
                        DataItem>>();

            public static bool CtorFunc(out Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory, DataItem>
                    func_,
                out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory, DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(TD), typeof(TE),
                    typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        /// <summary>
        /// Six-argument form, the largest here: the delegate takes eight parameters and returns the
        /// DataItem.
        /// </summary>
        private static class InstantiatorImpl<TA, TB, TC, TD, TE, TF>
        {
            private static readonly
                ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory, DataItem>>
                _dict =
                    new ConcurrentDictionary<Type, Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory,
                        DataItem>>();

            public static bool
                CtorFunc(out Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory, DataItem> func_,
                    out string errMsg_, Type instType_)
            {
                if (_dict != null && _dict.TryGetValue(instType_, out func_) && func_ != null)
                {
                    errMsg_ = null;
                    return true;
                }

                func_ = null;
                Expression<Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory, DataItem>> fx;
                bool isValid = TryCreateLambdaExpression(out fx, out errMsg_, instType_,
                    typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(TD), typeof(TE), typeof(TF),
                    typeof(DataItemCategory));
                if (isValid && fx != null)
                {
                    func_ = fx.Compile();
                    _dict?.TryAdd(instType_, func_);
                }

                return isValid;
            }
        }

        // https://stackoverflow.com/questions/5480867/how-to-create-a-type-in-runtime-and-make-it-assignable-to-a-generic-type-using-i
        public static DataItem New(Type instType_)
        {
            // Parameterless creation. Throws ArgumentException carrying the built message when
            // instType_ has no parameterless constructor. Exceptions thrown inside the constructor
            // reach the caller as they are, because the compiled delegate calls it directly rather
            // than through reflection invoke.
            Func<DataItem> ctor;
            if (!InstantiatorImpl.CtorFunc0(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor();
        }

        /// <summary>
        /// Non-throwing counterpart: item_ stays null and errMsg_ holds the reason when no
        /// constructor fits. An exception raised inside the constructor itself is not caught here
        /// and still propagates.
        /// </summary>
        public static bool TryNew(out DataItem item_, out string errMsg_, Type instType_)
        {
            item_ = null;
            Func<DataItem> ctor;
            if (!InstantiatorImpl.CtorFunc0(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor();
            return true;
        }

        /// <summary>
        /// Builds an item from id, name, validity flag and category, with no collection, through
        /// the fixed four-parameter helper.
        /// </summary>
        public static DataItem New(Type instType_, int id_, string name_, bool isValid_, DataItemCategory category_)
        {
            Func<int, string, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(id_, name_, isValid_, category_);
        }

        /// <summary>
        /// Same lookup as the throwing overload above, but returns false with item_ null instead of
        /// throwing when the constructor is missing.
        /// </summary>
        public static bool TryNew(out DataItem item_, out string errMsg_, Type instType_, int id_, string name_,
            bool isValid_, DataItemCategory category_)
        {
            item_ = null;
            Func<int, string, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(id_, name_, isValid_, category_);
            return true;
        }

        public static DataItem New(Type instType_, DataItemCollection itemCollection_, int id_, string name_,
            object objValue_,
            bool isValid_, DataItemCategory category_)
        {
            // objValue_ is typed object, so the lookup asks for a constructor that declares object
            // in the value position. Use New<TValue> to reach a constructor with a typed value
            // parameter.
            Func<DataItemCollection, int, string, object, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl1<object>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, id_, name_, objValue_, isValid_, category_);
        }

        /// <summary>
        /// Untyped-value TryNew; it shares the InstantiatorImpl1&lt;object&gt; cache with the
        /// matching New overload, so a delegate compiled by either one is reused by the other.
        /// </summary>
        public static bool TryNew(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_, int id_, string name_, object objValue_,
            bool isValid_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, int, string, object, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl1<object>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, id_, name_, objValue_, isValid_, category_);
            return true;
        }

        public static DataItem New(Type instType_, DataItemCollection itemCollection_, int id_,
            string name_, object objValue_, bool isValid_, object objValue2_, bool isValid2_, DataItemCategory category_)
        {
            // Two untyped values: looks up a constructor that declares object in both value
            // positions.
            Func<DataItemCollection, int, string, object, bool, object, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl2<object>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, id_, name_, objValue_, isValid_, objValue2_, isValid2_, category_);
        }

        public static bool TryNew(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_, int id_, string name_, object objValue_,
            bool isValid_, object objValue2_, bool isValid2_, DataItemCategory category_)
        {
            // Cleared first so that a false return always leaves item_ null, whatever the caller
            // passed in.
            item_ = null;
            Func<DataItemCollection, int, string, object, bool, object, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl2<object>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, id_, name_, objValue_, isValid_, objValue2_, isValid2_, category_);
            return true;
        }

        /// <summary>
        /// TValue comes from the call site. New&lt;int&gt;(...) looks for an int value parameter,
        /// while passing a boxed int through the object overload looks for object, and the two are
        /// cached separately.
        /// </summary>
        public static DataItem New<TValue>(Type instType_, DataItemCollection itemCollection_, int id_,
            string name_, TValue value_, bool isValid_, DataItemCategory category_)
        {
            Func<DataItemCollection, int, string, TValue, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl1<TValue>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, id_, name_, value_, isValid_, category_);
        }

        /// <summary>
        /// Typed counterpart of the object TryNew; it uses the same InstantiatorImpl1&lt;TValue&gt;
        /// cache as New&lt;TValue&gt;.
        /// </summary>
        public static bool TryNew<TValue>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_, int id_, string name_, TValue value_,
            bool isValid_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, int, string, TValue, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl1<TValue>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, id_, name_, value_, isValid_, category_);
            return true;
        }

        /// <summary>
        /// Both values must be of the same TValue. A constructor whose two value parameters differ
        /// in type cannot be reached through this overload; it needs one of the New&lt;TA, ...&gt;
        /// forms.
        /// </summary>
        public static DataItem New<TValue>(Type instType_, DataItemCollection itemCollection_, int id_,
            string name_, TValue value_, bool isValid_, TValue value2_, bool isValid2_, DataItemCategory category_)
        {
            Func<DataItemCollection, int, string, TValue, bool, TValue, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl2<TValue>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, id_, name_, value_, isValid_, value2_, isValid2_, category_);
        }

        public static bool TryNew<TValue>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_, int id_, string name_, TValue value_,
            bool isValid_, TValue value2_, bool isValid2_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, int, string, TValue, bool, TValue, bool, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl2<TValue>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, id_, name_, value_, isValid_, value2_, isValid2_, category_);
            return true;
        }

        /// <summary>
        /// Single middle argument: looks for a constructor (DataItemCollection, TA,
        /// DataItemCategory).
        /// </summary>
        public static DataItem New<TA>(Type instType_, DataItemCollection itemCollection_,
            TA valA_, DataItemCategory category_)
        {
            Func<DataItemCollection, TA, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, valA_, category_);
        }

        public static bool TryNew<TA>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_,
            TA valA_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, TA, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, valA_, category_);
            return true;
        }

        /// <summary>
        /// The type arguments, in order, form the middle of the constructor signature. For example,
        /// New&lt;int, string&gt;(type, coll, 5, "a", cat) looks for a constructor
        /// (DataItemCollection, int, string, DataItemCategory).
        /// </summary>
        public static DataItem New<TA, TB>(Type instType_, DataItemCollection itemCollection_,
            TA valA_, TB valB_, DataItemCategory category_)
        {
            Func<DataItemCollection, TA, TB, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, valA_, valB_, category_);
        }

        public static bool TryNew<TA, TB>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_,
            TA valA_, TB valB_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, TA, TB, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, valA_, valB_, category_);
            return true;
        }

        /// <summary>
        /// Three typed arguments between the collection and the category; the order of TA, TB, TC
        /// must match the order of the constructor's parameters.
        /// </summary>
        public static DataItem New<TA, TB, TC>(Type instType_, DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, DataItemCategory category_)
        {
            Func<DataItemCollection, TA, TB, TC, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, valA_, valB_, valC_, category_);
        }

        public static bool TryNew<TA, TB, TC>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, TA, TB, TC, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, valA_, valB_, valC_, category_);
            return true;
        }

        /// <summary>
        /// Four typed arguments; a target type lacking that exact parameter order gets
        /// ArgumentException with the type list in the message.
        /// </summary>
        public static DataItem New<TA, TB, TC, TD>(Type instType_, DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, TD valD_, DataItemCategory category_)
        {
            Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC, TD>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, valA_, valB_, valC_, valD_, category_);
        }

        public static bool TryNew<TA, TB, TC, TD>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, TD valD_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC, TD>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, valA_, valB_, valC_, valD_, category_);
            return true;
        }

        /// <summary>
        /// Five typed arguments; the delegate is cached in InstantiatorImpl&lt;TA, TB, TC, TD,
        /// TE&gt; for this type.
        /// </summary>
        public static DataItem New<TA, TB, TC, TD, TE>(Type instType_, DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, TD valD_, TE valE_, DataItemCategory category_)
        {
            Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC, TD, TE>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, valA_, valB_, valC_, valD_, valE_, category_);
        }

        public static bool TryNew<TA, TB, TC, TD, TE>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, TD valD_, TE valE_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC, TD, TE>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, valA_, valB_, valC_, valD_, valE_, category_);
            return true;
        }

        /// <summary>
        /// Six typed arguments, the widest form offered; constructors with more middle parameters
        /// cannot be reached through these overloads.
        /// </summary>
        public static DataItem New<TA, TB, TC, TD, TE, TF>(Type instType_, DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, TD valD_, TE valE_, TF valF_, DataItemCategory category_)
        {
            Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC, TD, TE, TF>.CtorFunc(out ctor, out string errMsg,
                instType_))
            {
                throw new ArgumentException(errMsg);
            }

            return ctor(itemCollection_, valA_, valB_, valC_, valD_, valE_, valF_, category_);
        }

        /// <summary>
        /// Returns false with item_ null when no six-argument constructor matches; otherwise
        /// invokes the cached delegate.
        /// </summary>
        public static bool TryNew<TA, TB, TC, TD, TE, TF>(out DataItem item_, out string errMsg_, Type instType_,
            DataItemCollection itemCollection_,
            TA valA_, TB valB_, TC valC_, TD valD_, TE valE_, TF valF_, DataItemCategory category_)
        {
            item_ = null;
            Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory, DataItem> ctor;
            if (!InstantiatorImpl<TA, TB, TC, TD, TE, TF>.CtorFunc(out ctor, out errMsg_,
                instType_))
            {
                return false;
            }

            item_ = ctor(itemCollection_, valA_, valB_, valC_, valD_, valE_, valF_, category_);
            return true;
        }

        /// <summary>
        /// Finds an instance constructor of instType_, public or non-public, for argTypes_ and
        /// wraps it in a lambda whose parameters are argTypes_ in order and whose body is the
        /// new-expression. TDelegate must be a delegate type with the same parameters and a return
        /// type the new object can be assigned to. A target not derived from DataItem therefore
        /// makes Expression.Lambda throw ArgumentException rather than report false.
        /// </summary>
        private static bool TryCreateLambdaExpression<TDelegate>(out Expression<TDelegate> func_,
            out string errMsg_, Type instType_, params Type[] argTypes_)
        {
            // The parameter expressions are built first, so the same objects serve both as
            // constructor arguments and as lambda parameters. The lambda binds them by reference,
            // and the names arg0, arg1, ... are only labels.
            ParameterExpression[] exArgs = null;
            if (argTypes_ != null)
            {
                exArgs = new ParameterExpression[argTypes_.Length];
                for (int i = 0; i < exArgs.Length; ++i)
                {
                    exArgs[i] = Expression.Parameter(argTypes_[i], "arg" + i);
                }
            }

            func_ = null;
            errMsg_ = null;

            var isValid = true;
            System.Reflection.ConstructorInfo ci;
            // A null argTypes_ asks for the parameterless constructor through Type.EmptyTypes.
            if (argTypes_ == null)
            {
                ci = instType_.GetConstructor(System.Reflection.BindingFlags.Public |
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.Instance, null,
                    Type.EmptyTypes, null);
                if (ci == null)
                {
                    errMsg_ = "The type {0} has no parameterless constructor!";
                    errMsg_ = string.Format(errMsg_, instType_.Name);
                    isValid = false;
                }
            }
            else
            {
                // A zero-length array also selects the parameterless constructor here; the lambda
                // then simply has no parameters.
                ci = instType_.GetConstructor(System.Reflection.BindingFlags.Public |
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.Instance, null,
                    argTypes_, null);
                if (ci == null)
                {
                    // For a type named Foo and (DataItemCollection, int, string, object, bool,
                    // DataItemCategory), the message reads: The type Foo has no constructor with
                    // the argument type(s) DataItemCollection, Int32, String, Object, Boolean,
                    // DataItemCategory! Type.Name gives short CLR names without namespaces.
                    errMsg_ = "The type {0} has no constructor with the argument type(s) {1}!";
                    errMsg_ = string.Format(errMsg_, instType_.Name,
                        string.Join(", ", argTypes_.Select(t_ => t_.Name).ToArray()));
                    isValid = false;
                }
            }

            if (isValid)
            {
                if (exArgs != null)
                {
                    // Each lambda parameter is handed to the constructor in position order, so the
                    // delegate call ctor(a, b, c) becomes new T(a, b, c), with no reflection at
                    // invoke time.
                    var ex = Expression.New(ci, exArgs.Cast<Expression>());
                    func_ = Expression.Lambda<TDelegate>(ex, exArgs);
                }
                else
                {
                    // Reached only when argTypes_ was null and a parameterless constructor exists.
                    var ex = Expression.New(ci);
                    func_ = Expression.Lambda<TDelegate>(ex);
                }
            }

            // On failure func_ stays null and errMsg_ carries the formatted reason; callers check
            // both the result and func_ before compiling.
            return isValid;
        }
    }

}
