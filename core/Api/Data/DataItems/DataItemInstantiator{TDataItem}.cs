/*
 * Builds instances of a DataItem subtype by finding a constructor through reflection once, then
 * compiling it into a delegate, so each later New call is a plain delegate invoke. Every public
 * New overload forwards to a CtorFunc field on a private nested static class. The generic
 * arguments of that class mirror the constructor's parameter types. The runtime creates one such
 * class, and compiles its delegate once, per combination of TDataItem and argument types.
 * CreateLambdaExpression is the shared step that finds the constructor and turns it into a lambda.
 * The cached delegates are the only state the overloads share.
 */
using Taldetec.Api.Data.Converters;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Taldetec.Api.Data.DataItems {
  public static class DataItemInstantiator<TDataItem> where TDataItem : DataItem {
    #region \ includes \
    #endregion \ includes \

    #region \ class classResults \
    #endregion \ class classResults \

    #region \ enum enumResults\
    #endregion \ enum enumResults\

    #region \ class classArguments \
    #endregion \ class classArguments \

    #region \ class classVariables \
    #endregion \ class classVariables \

    #region \ sub inits \
    #endregion \ sub inits \

    #region \ sub methods \
    /// <summary>
    /// No delegate is built here; each CtorFunc is compiled the first time its nested class is
    /// accessed.
    /// </summary>
    static DataItemInstantiator() {
      Type t = typeof(TDataItem);
    }
    /// <summary>
    /// Calls the parameterless constructor of TDataItem through the delegate compiled once in
    /// InstantiatorImpl0.
    /// </summary>
    public static TDataItem New() {
      return InstantiatorImpl0.CtorFunc0();
    }
    /// <summary>
    /// Needs a TDataItem constructor with parameters (int, string, bool, DataItemCategory); if none
    /// is found, the first call of this overload fails.
    /// </summary>
    public static TDataItem New(int id_, string name_, bool isValid_, DataItemCategory category_) {
      return InstantiatorImpl.CtorFunc(id_, name_, isValid_, category_);
    }
    /// <summary>
    /// The value parameters are typed object, so the constructor must declare object for them; an
    /// int held in an object variable lands here and will not reach a constructor declared with
    /// int. Use the generic overload when the static type is known.
    /// </summary>
    public static TDataItem New(DataItemCollection itemCollection_, int id_, string name_,
                                object objValue_, bool isValid_, DataItemCategory category_) {
      return InstantiatorImpl1<object>.CtorFunc(itemCollection_, id_, name_, objValue_, isValid_, category_);
    }
    public static TDataItem New(DataItemCollection itemCollection_, int id_, string name_,
                                object objValue_, bool isValid_, object objValue2_, bool isValid2_, DataItemCategory category_) {
      return InstantiatorImpl2<object>.CtorFunc(itemCollection_, id_, name_, objValue_, isValid_, objValue2_, isValid2_, category_);
    }

    /// <summary>
    /// TValue is fixed at compile time from the argument. For example, New(coll, 5, "Temp", 42,
    /// true, cat) infers int and looks for the constructor (DataItemCollection, int, string, int,
    /// bool, DataItemCategory).
    /// </summary>
    public static TDataItem New<TValue>(DataItemCollection itemCollection_, int id_, string name_,
                                TValue value_, bool isValid_, DataItemCategory category_) {
      return InstantiatorImpl1<TValue>.CtorFunc(itemCollection_, id_, name_, value_, isValid_, category_);
    }
    /// <summary>
    /// Both values share TValue, so the constructor must take the same type at the fourth and sixth
    /// positions.
    /// </summary>
    public static TDataItem New<TValue>(DataItemCollection itemCollection_, int id_, string name_,
                                TValue value_, bool isValid_, TValue value2_, bool isValid2_, DataItemCategory category_) {
      return InstantiatorImpl2<TValue>.CtorFunc(itemCollection_, id_, name_, value_, isValid_, value2_, isValid2_, category_);
    }
    /// <summary>
    /// The TA to TF overloads share one pattern: the collection first, the category last, and the
    /// generic arguments in order between them; each distinct type list gets its own compiled
    /// delegate.
    /// </summary>
    public static TDataItem New<TA>(DataItemCollection itemCollection_, TA valA_, DataItemCategory category_) {
      return InstantiatorImpl<TA>.CtorFunc(itemCollection_, valA_, category_);
    }
    public static TDataItem New<TA, TB>(DataItemCollection itemCollection_, TA valA_, TB valB_, DataItemCategory category_) {
      return InstantiatorImpl<TA, TB>.CtorFunc(itemCollection_, valA_, valB_, category_);
    }
    public static TDataItem New<TA, TB, TC>(DataItemCollection itemCollection_, TA valA_, TB valB_, TC valC_, DataItemCategory category_) {
      return InstantiatorImpl<TA, TB, TC>.CtorFunc(itemCollection_, valA_, valB_, valC_, category_);
    }
    public static TDataItem New<TA, TB, TC, TD>(DataItemCollection itemCollection_, TA valA_, TB valB_, TC valC_, TD valD_, DataItemCategory category_) {
      return InstantiatorImpl<TA, TB, TC, TD>.CtorFunc(itemCollection_, valA_, valB_, valC_, valD_, category_);
    }
    public static TDataItem New<TA, TB, TC, TD, TE>(DataItemCollection itemCollection_, TA valA_, TB valB_, TC valC_, TD valD_, TE valE_, DataItemCategory category_) {
      return InstantiatorImpl<TA, TB, TC, TD, TE>.CtorFunc(itemCollection_, valA_, valB_, valC_, valD_, valE_, category_);
    }
    public static TDataItem New<TA, TB, TC, TD, TE, TF>(DataItemCollection itemCollection_, TA valA_, TB valB_, TC valC_, TD valD_, TE valE_, TF valF_, DataItemCategory category_) {
      return InstantiatorImpl<TA, TB, TC, TD, TE, TF>.CtorFunc(itemCollection_, valA_, valB_, valC_, valD_, valE_, valF_, category_);
    }

    /// <summary>
    /// Builds a lambda with parameters arg0 to argN of exactly the given types, whose body calls
    /// the matching constructor. TDelegate must therefore list the same parameter types in the same
    /// order and return TDataItem, or Expression.Lambda throws.
    /// </summary>
    private static Expression<TDelegate> CreateLambdaExpression<TDelegate>(params Type[] argTypes_) {
      var arguments = new ParameterExpression[argTypes_.Length];
      for (int i = 0; i < arguments.Length; i++) {
        arguments[i] = Expression.Parameter(argTypes_[i], "arg" + i);
      }

      var ctor = typeof(TDataItem).GetConstructor(argTypes_);
      // A missing constructor throws ArgumentException naming the type and the argument type
      // names, such as Int32, String, Boolean, DataItemCategory. This runs inside a static field
      // initializer, so callers see it wrapped in a TypeInitializationException, and every later
      // use of that nested class throws again.
      if (ctor == null) {
        var msg = string.Format("The type {0} has no constructor with the argument type(s) {1}!",
                                typeof(TDataItem).Name,
                                string.Join(", ", argTypes_.Select(t_ => t_.Name).ToArray()));
        throw new ArgumentException(msg, "argTypes_");
      }

      // The same parameter expressions serve as constructor arguments and as lambda parameters, so
      // the compiled delegate forwards its inputs unchanged and in order.
      NewExpression body = Expression.New(ctor, arguments.Cast<Expression>());
      Expression<TDelegate> lambda = Expression.Lambda<TDelegate>(body, arguments);
      return lambda;
    }
    #endregion \ sub methods \

    #region \ local constants and variables \

    /// <summary>
    /// Each nested class holds one compiled delegate in a static readonly field. The runtime
    /// initializes the field on first access, once per closed generic type, and every later call
    /// reuses it.
    /// </summary>
    private static class InstantiatorImpl0 {
      /// <summary>
      /// Expression.New(Type) needs a parameterless constructor on TDataItem; without one the
      /// initializer throws on first use.
      /// </summary>
      public static readonly Func<TDataItem> CtorFunc0 = Expression.Lambda<Func<TDataItem>>(
                                              Expression.New(typeof(TDataItem))).Compile();
    }
    /// <summary>
    /// Non-generic, so a single delegate per TDataItem serves the (int, string, bool,
    /// DataItemCategory) overload.
    /// </summary>
    private static class InstantiatorImpl {
      public static readonly Func<int, string, bool, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<int, string, bool, DataItemCategory, TDataItem>>
                          (typeof(int), typeof(string), typeof(bool), typeof(DataItemCategory)).Compile();
    }
    /// <summary>
    /// Each TValue gives a separate closed type, so InstantiatorImpl1&lt;int&gt; and
    /// InstantiatorImpl1&lt;object&gt; are bound to different constructors.
    /// </summary>
    private static class InstantiatorImpl1<TValue> {
      public static readonly Func<DataItemCollection, int, string, TValue, bool, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, int, string, TValue, bool, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(int), typeof(string), typeof(TValue),
                            typeof(bool), typeof(DataItemCategory)).Compile();
    }
    /// <summary>
    /// Same as InstantiatorImpl1, with a second value and a second validity flag of the same
    /// TValue.
    /// </summary>
    private static class InstantiatorImpl2<TValue> {
      public static readonly Func<DataItemCollection, int, string, TValue, bool, TValue, bool, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, int, string, TValue, bool, TValue, bool, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(int), typeof(string), typeof(TValue), typeof(bool),
                            typeof(TValue), typeof(bool), typeof(DataItemCategory)).Compile();
    }

    /// <summary>
    /// The TA to TF classes differ only in generic arity; each puts DataItemCollection first and
    /// DataItemCategory last in the type list it passes.
    /// </summary>
    private static class InstantiatorImpl<TA> {
      public static readonly Func<DataItemCollection, TA, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, TA, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(TA), typeof(DataItemCategory)).Compile();
    }
    private static class InstantiatorImpl<TA, TB> {
      public static readonly Func<DataItemCollection, TA, TB, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, TA, TB, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(DataItemCategory)).Compile();
    }
    private static class InstantiatorImpl<TA, TB, TC> {
      public static readonly Func<DataItemCollection, TA, TB, TC, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, TA, TB, TC, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(DataItemCategory)).Compile();
    }
    private static class InstantiatorImpl<TA, TB, TC, TD> {
      public static readonly Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, TA, TB, TC, TD, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(TD), typeof(DataItemCategory)).Compile();
    }
    private static class InstantiatorImpl<TA, TB, TC, TD, TE> {
      public static readonly Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, TA, TB, TC, TD, TE, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(TD), typeof(TE), typeof(DataItemCategory)).Compile();
    }
    private static class InstantiatorImpl<TA, TB, TC, TD, TE, TF> {
      public static readonly Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory, TDataItem> CtorFunc =
                    CreateLambdaExpression<Func<DataItemCollection, TA, TB, TC, TD, TE, TF, DataItemCategory, TDataItem>>
                          (typeof(DataItemCollection), typeof(TA), typeof(TB), typeof(TC), typeof(TD), typeof(TE), typeof(TF), typeof(DataItemCategory)).Compile();
    }


    #endregion \ local constants and variables \
  } // DataItemInstantiator
}
