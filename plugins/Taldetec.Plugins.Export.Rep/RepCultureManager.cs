using System.Collections.Generic;
using System.Globalization;
using System.Threading;

using Taldetec.Api.WinApi;


namespace Taldetec.Plugins.Export.Rep
{
	/// <summary>
	///  This class is for administration of supported multi language feature restricted to current assembly instance "Taldetec.Plugins.Export.Rep",
	///  and is <b>NOT</b> for administration of multi language feature in referenced assemblies (even if part of the TALDETEC Next solution).
	/// </summary>
    internal class RepCultureManager:
        Taldetec.Api.MultiLang.MultiLangBase<RepCultureManager>
    {
        #region Protected methods and properties

        // [implements the base abstract]
        protected override IList<string> SuppportedNeutralCultureNames
        {
            // The list is built on first access and then reused; the lock ensures concurrent first
            // readers see one shared instance rather than each building their own.
            get {
                lock (_supportedNeutralCultureNamesLock) {

                    if (_supportedNeutralCultureNames == null)
                    {
                        // s. app. page:  MS Developer Network > Globalization > ... > UI-Ressourcen von .NET verwalten > Gewusst wie: Textbasierte Ressourcendateien für bestimmte Kulturkreise erstellen
                        // ... order by, as shown at the mentioned source link:
                        // 1. culture name of translator
                        // 2. in short (e.g.)   de, en, es, fi, fr...
                        _supportedNeutralCultureNames = new List<string>()
                        {
                            "cs",
                            "de",
                            "en",
                            "es",
                            "fr",
                            "it",
                            "lt",
                            "ru",
							"sl",
							"tr"                            
                        };
                    }
                    // Returns the live list, so callers share and could modify the same instance.
                    return _supportedNeutralCultureNames;
                }
            }
        }


        /// <summary>
		///  Set thread UI culture <b>explicitly</b> by target thread resources settings <b>including</b> default culture
		///  and fallback capability - refer to: 
		///    MS Developer Network > Globalization > Globalization and Localization in .NET Framework > Resource Files for Language- and Regionspecific Data
		/// 
		///  This method is for thread UI culture <b>only</b> . If the entire application shall be effected (e.g. thread culture and format settings too) use Taldetec.Api.MultiLang.MultiLang.SetCultures(...) instead.
		/// </summary>
		/// <param name="ci_"><c>null</c> means set thread UI culture resource to: user setting (of windows user that hosts this application).<para/>
		///                            If this parameter is not <c>null</c> the specified culture information settings are set for current thread UI culture. In case of replacing a default user setting of windows 
		///                            (if <see cref="CultureInfo.UseUserOverride">IsReadOnly</see> setting of given culture instance is set to <c>false</c>), the resource language can't be other than default - 
		///                            e.g. user sets language to <b>en</b>, but host application supports <b>cs, en, de</b> so given culture instance 
		///                            has to be <b>de</b> or <b>cs</b>  to effect resource language overwrite - if "en" is given, thread UI culture is still set to windows user overrriding "de" or "cs" .</param>
		/// <returns>Thread UI culture infoirmation instance</returns>
        public override CultureInfo SetUiCulture(CultureInfo ci_)
        {
            CultureInfo ci;

            // A null argument means "follow the Windows user": the user default UI language is
            // tried first, then the thread's current UI culture if that lookup yields nothing.
            if (null == ci_)
            {
                ci = Kernel32.GetUserDefaultUILanguage();

                if (ci == null)
                {
                    // if no ci. set {current} ui. culture settings uses overriden windows user startup UI language (defined by call Kernel32.GetUserDefaultUILanguage()).
                    ci = CultureInfo.CurrentUICulture;
                }
            }
            else
            {
                // An explicit culture always wins over the Windows user startup UI language.
                ci = ci_;	// overrides windows user startup UI language (defined by call Kernel32.GetUserDefaultUILanguage())
            }

            // Only the UI culture of the calling thread changes; formatting culture and other
            // threads are untouched.
            Thread.CurrentThread.CurrentUICulture = ci;

            // Returns what the thread actually holds after assignment, not the argument, so the
            // caller sees the effective value.
            return Thread.CurrentThread.CurrentUICulture;
        }

        #endregion Protected methods and properties

        #region Private data

        private IList<string> _supportedNeutralCultureNames;

        private object _supportedNeutralCultureNamesLock = new object();

        #endregion Private data
    }  // class

}  // namespace
