/*
 * Gives each subclass T a lazily created singleton plus static helpers for texts and the UI
 * culture. T passes itself as the type argument; Inst builds one T on first use, and ml_UseCulture
 * works through that instance. Requested names or cultures are matched against a fixed list of
 * eleven cultures, first by full name and then by language code. SetUiCulture fills a null request
 * from Kernel32.GetUserDefaultUILanguage or CultureInfo.CurrentUICulture, replaces anything
 * unsupported with en-GB, and writes the result to the current thread's UI culture. Texts come
 * from TextFinder by numeric id.
 */
namespace Taldetec.Api.MultiLang
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Threading;
    using Taldetec.Api.Logging;
    using Taldetec.Api.WinApi;

    /// <summary>
    /// The constraint lets Inst create the concrete subclass and return it typed as T; each closed
    /// type keeps its own _inst.
    /// </summary>
    public class MultiLangBase<T> : IMultiLangBase where T : MultiLangBase<T>, new()
    {
        #region Private Variables

        private static T _inst;
        #endregion
        
        #region Protected Variables
        protected readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (MultiLangBase<T>));

        #endregion

        #region Public Properties

        protected virtual IList<CultureInfo> SuppportedCultures
        {
            get
            {
                // The lock ensures that concurrent first reads build only one list; later reads
                // return that same list.
                lock (_supportedCulturesLock)
                {
                    if (_supportedCultures == null)
                    {
                        _supportedCultures = new List<CultureInfo>()
                        {
                            new CultureInfo("cs-CZ"),
                            new CultureInfo("de-DE"),
                            new CultureInfo("el-GR"),
                            new CultureInfo("en-GB"),
                            new CultureInfo("es-ES"),
                            new CultureInfo("fr-FR"),
                            new CultureInfo("it-IT"),
                            new CultureInfo("lt-LT"),
                            new CultureInfo("ru-RU"),
                            new CultureInfo("sl-SI"),
                            new CultureInfo("tr-TR"),
                        };
                    }


                    return _supportedCultures;
                }
            }
        }

        protected virtual IList<string> SuppportedCultureNames
        {
            get
            {
                IList<string> retVal = SuppportedCultures.Select(ci => ci.Name).ToList();
                return retVal;
            }
        }

        protected virtual IList<string> SuppportedNeutralCultureNames
        {
            get
            {
                IList<string> retVal = SuppportedCultures.Select(ci => ci.TwoLetterISOLanguageName).ToList();
                return retVal;
            }
        }

        protected virtual string DefaultCultureName
        {
            get { return "en-GB"; }
        }
        
        protected virtual string DefaultNeutralCultureName
        {
            get
            {
                string retVal = DefaultCultureName;
                // Example: "en-GB" has length 5 and yields "en"; a name of two or fewer
                // characters, or an empty one, is returned as is.
                if (!string.IsNullOrEmpty(retVal) && retVal.Length > 2)
                {
                    retVal = retVal.Substring(0, 2);
                }
                return retVal;
            }
        }

        public static T Inst
        {
            get
            {
                // Every read takes the lock on typeof(T), so only one T is ever built per closed
                // type.
                lock (typeof (T))
                {
                    if (_inst == null)
                    {
                        _inst = new  T();
                    }

                    return _inst;
                }
            }
        }

        public virtual string RootNamespace
        {
            get
            {
                lock (_rootNamespaceLock)
                {
                    // This is resolved from T's namespace on first read. A type in no namespace
                    // gives null, which is stored as empty, so the getter never returns null.
                    // Setting null through the setter makes the next read resolve from T again.
                    if (this._rootNamespace == null)
                    {
                        _rootNamespace = typeof(T).Namespace;
                    }
                    if (_rootNamespace == null)
                    {
                        _rootNamespace = String.Empty;
                    }
                    return _rootNamespace;
                }
            }
            protected set
            {
                lock (_rootNamespaceLock)
                {
                    this._rootNamespace = value;
                }
            }
        }

        #endregion

        #region Private Properties
        private object _supportedCulturesLock = new object();
        private IList<CultureInfo> _supportedCultures;
        
        private object _rootNamespaceLock = new object();
        private string _rootNamespace;

        static MultiLangBase()
        {
            // Touching only the base's static members would not run T's type initializer. Forcing
            // it here ensures T's static fields are set before MultiLangBase<T> is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
        #endregion

        #region Public Methods


        public virtual IList<CultureInfo> GetSupportedCultures()
        {
            return SuppportedCultures;
        }

        public virtual IList<string> GetSupportedCultureNames()
        {
            return SuppportedCultureNames;
        }

        public virtual IList<string> GetSupportedNeutralCultureNames()
        {
            return SuppportedNeutralCultureNames;
        }

        public virtual string GetDefaultCultureName()
        {
            return DefaultCultureName;
        }

        public virtual string GetDefaultNeutralCultureName()
        {
            return DefaultNeutralCultureName;
        }

        public virtual CultureInfo GetDefaultUiCulture()
        {
            // Passing useUserOverride as false ignores any user changes to the operating system's
            // regional settings for this culture.
            return new CultureInfo(GetDefaultCultureName(), false);
        }

        public virtual CultureInfo GetDefaultCulture()
        {
            return CultureInfo.CreateSpecificCulture(GetDefaultUiCulture().Name);
        }

        public virtual CultureInfo GetCurrentUiCulture()
        {
            return Thread.CurrentThread.CurrentUICulture;
        }

        public virtual string GetCurrentNeutralCultureName()
        {
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public virtual string GetCurrentCultureName()
        {
            return Thread.CurrentThread.CurrentUICulture.Name;
        }

        public virtual CultureInfo GetSupportedCulture(string name_)
        {
            CultureInfo retVal;
            if (string.IsNullOrWhiteSpace(name_))
            {
                retVal = null;
            }
            else
            {
                name_ = name_.Trim();

                try
                {
                    // string.Equals is ordinal and case-sensitive: "de-DE" matches, "de-de" does
                    // not.
                    retVal = SuppportedCultures.FirstOrDefault(ci_ => ci_.Name.Equals(name_));
                }
                catch
                {
                    retVal = null;
                }

                if (retVal == null)
                {
                    try
                    {
                        // The fallback drops everything from the first '-' and compares the rest
                        // with two- and three-letter language codes. "de-AT" becomes "de" and
                        // returns de-DE, as does "deu"; "DE-de" becomes "DE", matches no code and
                        // gives null. An exception in either pass also gives null.
                        int pos = name_.IndexOf('-');
                        if (pos >= 0)
                        {
                            name_ = name_.Remove(pos);
                        }
                        retVal = SuppportedCultures.FirstOrDefault(ci_ => ci_.TwoLetterISOLanguageName.Equals(name_) || ci_.ThreeLetterISOLanguageName.Equals(name_));
                    }
                    catch
                    {
                        retVal = null;
                    }
                }
            }
            return retVal;
        }

        public virtual CultureInfo GetSupportedCulture(CultureInfo ci2Test_)
        {
            CultureInfo retVal;
            if (ci2Test_ == null)
            {
                retVal = null;
            }
            else
            {
                try
                {
                    // The same two passes apply to a CultureInfo: fr-CA has no exact match and
                    // returns fr-FR by its two-letter code.
                    retVal = SuppportedCultures.FirstOrDefault(ci_ => ci_.Name.Equals(ci2Test_.Name));
                }
                catch
                {
                    retVal = null;
                }

                if (retVal == null)
                {
                    try
                    {
                        retVal = SuppportedCultures.FirstOrDefault(ci_ => ci_.TwoLetterISOLanguageName.Equals(ci2Test_.TwoLetterISOLanguageName));
                    }
                    catch
                    {
                        retVal = null;
                    }
                }
            }

            return retVal;
        }

        public virtual CultureInfo SetUiCulture(string name_)
        {
            // An unknown or blank name gives null, which sends the overload below to its
            // system-language fallback rather than failing.
            CultureInfo ci = GetSupportedCulture(name_);

            return SetUiCulture(ci);
        }

        public virtual CultureInfo SetUiCulture(CultureInfo ci_)
        {
            if (ci_ == null)
            {
                ci_ = Kernel32.GetUserDefaultUILanguage();

                if (ci_ == null)
                {
                    ci_ = CultureInfo.CurrentUICulture;
                }
            }

            // Every path is mapped onto the supported list; an unsupported culture such as ja-JP
            // ends as en-GB.
            CultureInfo sci = GetSupportedCulture(ci_);

            if (sci == null)
            {
                sci = GetDefaultUiCulture();
            }

            // Only the calling thread changes; the value returned is read back from the thread.
            Thread.CurrentThread.CurrentUICulture = sci;
            return Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Unlike ml_string, this does not replace {99}.
        /// </summary>
        public string GetText(int id_, string defaultText_ = null)
        {
            return TextFinder.Instance.GetText(id_, defaultText_);
        }

        public static CultureInfo ml_UseCulture(ref CultureInfo ci_)
        {
            // The previous culture is taken first so the caller can restore it by passing it back.
            // ci_ is overwritten with the culture actually applied, e.g. a request for de-AT comes
            // back as de-DE.
            CultureInfo prevCi = Inst.GetCurrentUiCulture();

            ci_ = Inst.SetUiCulture(ci_);

            return prevCi;
        }

        public static CultureInfo ml_UseCulture(CultureInfo ci_)
        {
            // The copy lets a caller without a ref variable use the overload above; the applied
            // culture is then discarded.
            CultureInfo tmp = ci_;
            return ml_UseCulture(ref tmp);
        }

        public static string ml_string(int id_, string defaultText_ = null)
        {
            string retVal = TextFinder.Instance.GetText(id_, defaultText_);

            // {99} in a stored text stands for a line break: "A{99}B" returns A and B on separate
            // lines.
            if (retVal.Contains("{99}"))
            {
                retVal = retVal.Replace("{99}", Environment.NewLine);
            }

            return retVal;
        }


        #endregion
    }
}
