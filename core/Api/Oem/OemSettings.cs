namespace Taldetec.Api.Oem
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;
    using Taldetec.Api.Common.Information;
    using Taldetec.Api.Extensions;
    using Taldetec.Api.Logging;
    using Taldetec.Api.Oem.Interfaces;
    using Taldetec.Calratro.Oem.Properties;
    using TaldetecCalratroOemSettings = Taldetec.Calratro.Oem.Properties.Settings;

    /// <summary>
    /// Purpose of this class is to define the settings for OEM (mainly for multi-language texts, GUI, ...).
    /// The settings themselves are normally implemented as properties within the Taldetec.Calratro.Oem-Project. 
    /// These properties are implemented as extensions for the class in the Taldetec.Oem-Project which is defined
    /// as base class for this class here in the Taldetec.Api-Project, in a partial class file. The purpose for
    /// this is that only the Taldetec.Oem-Project is the place where OEM-specific settings may/should be stored. 
    /// This split was also necessary because the functionality of this current class here is needed in 
    /// Taldetec.Api too and therefore the class is implemented in the Taldetec.Api-Project.
    /// </summary>
    public sealed class OemSettings
    {
        #region Static Variables

        /// <summary>
        /// This has to be changed (or eventually rather acceptable/approvable) also in Oem-Project 'Specific.resx'!
        /// </summary>
        private static int _automaticDetectPluginId = 0; //-1 esit does not work due to static fields order and declarations

        private static ILogger _log = null;

        /// <summary>
        /// Color.Empty marks "not yet computed" for the lazily derived readable fore colours below;
        /// each is computed on first access and then kept for the lifetime of the process.
        /// </summary>
        private static Color _textColorForeHeader = Color.Empty;
        private static Color _fillColorForeBase = Color.Empty;
        private static Color _fillColorForeStsSuccess = Color.Empty;
        private static Color _fillColorForeStsWarn = Color.Empty;
        private static Color _fillColorForeStsError = Color.Empty;

        /// <summary>
        /// Built once at type initialisation from FontStandard's family and size only, so the style
        /// of FontStandard is dropped; SetTextProperties hands out this one shared instance
        /// whenever the requested style and size match the standard.
        /// </summary>
        private static readonly Font FontStd = new Font(FontStandard.FontFamily, FontStandard.Size);

        private static AssemblyInformation _entryAssInfo = null;

        #endregion

        #region Private Properties

        /// <summary>
        /// Created lazily on first use rather than in a field initialiser, so the logger is not
        /// requested during static initialisation of this class.
        /// </summary>
        private static ILogger Log
        {
            get
            {
                if (_log == null)
                {
                    _log = LoggerFactory.Inst.GetLogger(typeof(OemSettings));
                }
                return _log;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// should be a negative value except something really wants to use it with a PluginId
        /// </summary>
        public static int AutomaticDetectPluginId
        {
            get { return _automaticDetectPluginId; }
           
        }


        /// <summary>
        /// Only one icon may/should be used within an .exe-file in Windows!
        /// The icon will be visible in the taskbar, too (like start menu bar - desktop).
        /// </summary>
        public static Icon AppIcon
        {
            get { return Resources.AppIcon; } // since 20130209 could also be .ico-file, see '5.0.1 - 0888 - OemSettings.AppIcon.patch'
        }

        /// <summary>
        /// Logo used for 'CalraTro.exe': 
        /// - top left shown in toolbar area, 
        /// - in AboutView (to be shown within splashscreen and info-details).
        /// </summary>
        public static Image AppLogo
        {
            get { return Resources.Logo; } 
        }

        /// <summary>
        /// Splashscreen used for 'CalraTro.exe'.
        /// </summary>
        public static Image AppSplash
        {
            get { return Resources.Splash; }
        }


        /// <summary>
        /// Backgound logo (used in normal MDI backgrounds, adapted for OEM)
        /// </summary>
        public static Image AppBackGroundLogo
        {
            get { return Resources.BackGroundLogo; }
        }

        /// <summary>
        /// Arrow normally used for the extra / settings tree.
        /// </summary>
        public static Image ArrowRight
        {
            get { return Resources.ArrowRight; }
        }


        /// <summary>
        /// Also used by Crystal Reports Viewer Toolbars (as back ground).
        /// </summary>
        public static Color TextColorStandard
        {
            get { return TaldetecCalratroOemSettings.Default.TextStandardColor; }
        }

        /// <summary>
        /// Title colors.
        /// </summary>
        public static Color TextColorTitle
        {
            get { return TaldetecCalratroOemSettings.Default.TextTitleColor; }
        }

        /// <summary>
        /// Header foreground colors.
        /// </summary>
        public static Color TextColorHeader
        {
            get { return TaldetecCalratroOemSettings.Default.TextHeaderColor; }
        }
        
        /// <summary>
        /// Can be used in future, for example, in forms shown after login in CalraTro.exe.
        /// </summary>
        public static Color TextColorWarning
        {
            get { return TaldetecCalratroOemSettings.Default.TextWarningColor; }
        }
        
        /// <summary>
        /// Can be used in future, for example, in forms shown after login in CalraTro.exe.
        /// </summary>
        public static Color TextColorDisabled
        {
            get { return TaldetecCalratroOemSettings.Default.TextDisabledColor; }
        }

        /// <summary>
        /// Text to be shown within splashscreen within title.
        /// </summary>
        public static Color TextColorSplashscreenTitle
        {
            get { return TaldetecCalratroOemSettings.Default.SplashscreenTitleColor; }
        }

        /// <summary>
        /// Colors to be shown within the main form (HeaderBar) left top with the version information 
        /// (right below the application logo).
        /// </summary>
        public static Color TextColorProgramName
        {
            get { return TaldetecCalratroOemSettings.Default.ProgramNameColor; }
        }

        /// <summary>
        /// CalraTro (MainForm) 'HeaderBar' color and 'FooterBar'-FillColor. 'FooterBar'-ForeColor is always TextColorStandard.
        /// </summary>
        public static Color FillColorMainFormHeader
        {
            get { return TaldetecCalratroOemSettings.Default.MainFormHeaderColor; }
        }

        /// <summary>
        /// Header fill color (should always be the same as TextColorContainer).
        /// </summary>
        public static Color FillColorHeader
        {
            get { return TaldetecCalratroOemSettings.Default.FormHeaderColor; }
        }
        
        /// <summary>
        /// Color is used in the footer bars of forms (like they are used in CalraTro.exe login form).
        /// </summary>
        public static Color FillColorFooter
        {
            get { return TaldetecCalratroOemSettings.Default.FormFooterColor; }
        }
        
        /// <summary>
        /// Remind: use it for Crystal Report Viewer Toolbars (as back ground).
        /// </summary>
        public static Color FillColorBase
        {
            get { return TaldetecCalratroOemSettings.Default.FormBaseColor; }
        }

        /// <summary>
        /// Status/Generic Colors (successful).
        /// </summary>
        public static Color FillColorStatusSuccessful
        {
            get { return TaldetecCalratroOemSettings.Default.StatusSuccessfulColor; }
        }

        /// <summary>
        /// Status/Generic Colors (warnings).
        /// </summary>
        public static Color FillColorStatusWarning
        {
            get { return TaldetecCalratroOemSettings.Default.StatusWarningColor; }
        }

        /// <summary>
        /// Status/Generic Colors (errors).
        /// </summary>
        public static Color FillColorStatusError
        {
            get { return TaldetecCalratroOemSettings.Default.StatusErrorColor; }
        }

        /// <summary>
        /// Highlight/Generic Colors (changed).
        /// </summary>
        public static Color ModifiedColor
        {
            get { return TaldetecCalratroOemSettings.Default.ModifiedColor; }
        }


        /// <summary>
        /// Derived once from TextColorHeader with TextColorStandard as the fallback argument; later
        /// changes to the underlying settings are not picked up because the cached value is no
        /// longer Color.Empty.
        /// </summary>
        public static Color TextColorForeHeader
        {
            get
            {
                if (_textColorForeHeader == Color.Empty)
                {
                    _textColorForeHeader = TextColorHeader.GetReadableForeColor(TextColorStandard, null);
                }
                return _textColorForeHeader;
            }
        }

        /// <summary>
        /// Same caching rule as TextColorForeHeader, based on FillColorBase.
        /// </summary>
        public static Color FillColorForeBase
        {
            get
            {
                if (_fillColorForeBase == Color.Empty)
                {
                    _fillColorForeBase = FillColorBase.GetReadableForeColor(TextColorStandard, null);
                }
                return _fillColorForeBase;
            }
        }

        /// <summary>
        /// Same caching rule, based on the success status colour.
        /// </summary>
        public static Color FillColorForeStsSuccess
        {
            get
            {
                if (_fillColorForeStsSuccess == Color.Empty)
                {
                    _fillColorForeStsSuccess = FillColorStatusSuccessful.GetReadableForeColor(TextColorStandard, null);
                }
                return _fillColorForeStsSuccess;
            }
        }

        /// <summary>
        /// Same caching rule, based on the warning status colour.
        /// </summary>
        public static Color FillColorForeStsWarn
        {
            get
            {
                if (_fillColorForeStsWarn == Color.Empty)
                {
                    _fillColorForeStsWarn = FillColorStatusWarning.GetReadableForeColor(TextColorStandard, null);
                }
                return _fillColorForeStsWarn;
            }
        }

        /// <summary>
        /// Same caching rule, based on the error status colour.
        /// </summary>
        public static Color FillColorForeStsError
        {
            get
            {
                if (_fillColorForeStsError == Color.Empty)
                {
                    _fillColorForeStsError = FillColorStatusError.GetReadableForeColor(TextColorStandard, null);
                }
                return _fillColorForeStsError;
            }
        }

        /// <summary>
        /// there are 2 default_fonts:
        /// - Font size = 10.00f, DEFAULT_FONT
        /// - Font size = 12.00f FontStandard (font of baseclass)
        /// </summary>
        public static Font FontStandard
        {
            get { return TaldetecCalratroOemSettings.Default.AppFont; }
        }


        /// <summary>
        /// Will be used for example to create application data directories under ProgramData 
        /// ( C:/ProgramData/ )  or APPDATA ( C:/USERS/&lt;USER&gt;/AppData/Roaming/).
        /// The directory name has to be selected very carefully, because it cannot be changed
        /// afterwards in an easy way (not like a registry entry).
        /// The base dir name may not contain any dots, in would mix up the version number
        /// when doing an side-by-side-installation! The pattern assume that the application
        /// gets started as a shortcut at runtime, it defines a new AppDomain, which will
        /// use the ${ProgramBaseDirname}.exe.config file to find out its version.
        /// Example1: C:/ProgramDaten/TaldetecEvidenceViewer4/4.0.0.212/assembly_files
        /// Example2: C:/ProgramData/Standardsoftware/ExportPlayer/4.0.7.1/assembly_files
        /// </summary>
        public static string ProgramBaseDirname
        {
            get { return TaldetecCalratroOemSettings.Default.ProgramBaseDirname; }
        }

        /// <summary>
        /// Name of the public subfolder for the described usage above.
        /// </summary>
        public static string ProgramDataName
        {
            get { return TaldetecCalratroOemSettings.Default.ProgramDataName; }
        }

        /// <summary>
        /// Returns the same string as ProgramDataName, so both names change together.
        /// </summary>
        public static string ProductNameShort
        {
            get { return ProgramDataName;}
        }

        /// <summary>
        /// Used for example in 'MainForm.cs'.
        /// </summary>
        public static string ProductName
        {
            get {
                // Double-checked initialisation: the outer test avoids taking the lock on every
                // call, the inner test stops two threads from both creating the
                // AssemblyInformation.
                if (_entryAssInfo == null)
                {
                    lock (typeof(OemSettings))
                    {
                        if (_entryAssInfo == null)
                        {
                            _entryAssInfo = new AssemblyInformation();
                        }
                    }
                }
                return _entryAssInfo.Product;
            }
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a list of available support addresses derived from resource file.
        /// </summary>
        public static IList<Interfaces.ISupportAddress> GetSupportedAddresses()
        {
            // Reads groups of resources keyed by a letter and a two-digit index, for example
            // "A01Label", "A01", "A01Link" up to "A04Link", then "B01..." and so on. One
            // SupportAddress is produced per letter.
            IList<Interfaces.ISupportAddress> retVal = new List<Interfaces.ISupportAddress>();

            // Letters run from 'A' upwards and stop before 'Z', so at most 25 groups ('A'..'Y')
            // are read even if 'Z' resources exist.
            char main = 'A';

            while (!main.Equals('Z'))
            {
                string lbl = Resources.ResourceManager.GetString(main + "01Label");
                string txt = Resources.ResourceManager.GetString(main + "01");
                string lnk = Resources.ResourceManager.GetString(main + "01Link");
                // The first group whose "01" label, text and link are all empty ends the scan;
                // later letters are ignored even if present, so the letters must be contiguous.
                if (string.IsNullOrEmpty(lbl) && string.IsNullOrEmpty(txt) && string.IsNullOrEmpty(lnk))
                {
                    break;
                }

                SupportAddress sa = new SupportAddress();
                for(int sub = 1; sub <= 4; sub++)
                {
                    string resId = String.Format("{0}0{1}", main, sub);
                    lbl = Resources.ResourceManager.GetString(resId + "Label");
                    txt = Resources.ResourceManager.GetString(resId);
                    lnk = Resources.ResourceManager.GetString(resId + "Link");
                    // An empty sub-entry is skipped and leaves the matching SupportAddress
                    // property null, so callers must allow null entries.
                    if (string.IsNullOrEmpty(lbl) && string.IsNullOrEmpty(txt) && string.IsNullOrEmpty(lnk))
                    {
                        continue;
                    }

                    if (!string.IsNullOrEmpty(lbl))
                    {
                        // Labels are HTML-decoded and always end with a colon, for example "Phone"
                        // becomes "Phone:".
                        lbl = WebUtility.HtmlDecode(lbl).Trim();
                        if (!lbl.EndsWith(":", StringComparison.CurrentCulture))
                        {
                            lbl += ":";
                        }
                    }
                    if (!string.IsNullOrEmpty(txt))
                    {
                        txt = WebUtility.HtmlDecode(txt).Trim();
                    }

                    // The link is passed on undecoded; SupportEntry trims all three parts and may
                    // split a label or link out of the text.
                    SupportEntry se = new SupportEntry(lbl, txt, lnk);
                    switch (sub)
                    {
                        case 1:
                            sa.CompanyAddress = se;
                            break;

                        case 2:
                            sa.CompanyPhoneFax = se;
                            break;

                        case 3:
                            sa.CompanyMail = se;
                            break;

                        case 4:
                            sa.CompanyInternet = se;
                            break;
                    }
                }
                retVal.Add(sa);
                main++;
            }

            return retVal;
        }

        public static string GetCompanyAddress()
        {
            return Resources.AboutFormInfos;
        }

        public static void SetTextStandard(Control control_)
        {
            SetTextProperties(control_, TextColorStandard, FillColorBase);
        }

        public static void SetTextTitle(Control control_, Color backColor_)
        {
            SetTextProperties(control_, TextColorTitle, backColor_);
        }

        public static void SetTextFooter(Control control_)
        {
            SetTextProperties(control_, TextColorStandard, FillColorFooter);
        }

        public static void SetTextHeader(Control control_)
        {
            SetTextProperties(control_, TextColorStandard, FillColorHeader);
        }

        /// <summary>
        /// Picks a fore colour readable on the header fill, with white as the fallback argument,
        /// instead of the configured standard text colour.
        /// </summary>
        public static void SetReadableHeader(Control control_)
        {
            Color targetColor = FillColorHeader.GetReadableForeColor(Color.White, null);

            SetTextProperties(control_, targetColor, FillColorHeader);
        }

        public static void SetTextTransparent(Control control_)
        {
            SetTextProperties(control_, TextColorStandard, Color.Transparent);
        }

        public static void SetTextColors(Control control_, Color foreColor_, Color backColor_, float size_ = 12.0f)
        {
            SetTextProperties(control_, foreColor_, backColor_, size_, FontStyle.Regular);
        }

        public static void SetTextStyle(Control control_, Color foreColor_, Color backColor_, FontStyle fontStyle_)
        {
            SetTextProperties(control_, foreColor_, backColor_, FontStandard.Size, fontStyle_);
        }

        /// <summary>
        /// Sets colours and font on the control and copies them onto its direct children only;
        /// grandchildren are not touched.
        /// </summary>
        public static void SetTextProperties(Control control_, Color foreColor_, Color backColor_, float size_, FontStyle fontStyle_)
        {
            control_.BackColor = backColor_;
            control_.ForeColor = foreColor_;

            bool isStd = false;
            // A size within 0.1 points of the standard size with the standard style reuses the
            // shared FontStd, avoiding a new Font object per call; any other combination allocates
            // a new Font that is never disposed here.
            if (fontStyle_ == FontStandard.Style
                && Math.Abs(size_ - FontStandard.Size) < 0.1f)
            {
                isStd = true;
            }

            if (isStd)
            {
                control_.Font = FontStd;
            }
            else
            {
                control_.Font = new Font(FontStandard.FontFamily, size_, fontStyle_);
            }


            foreach (Control ctrl in control_.Controls)
            {
                ctrl.ForeColor = control_.ForeColor;
                ctrl.BackColor = control_.BackColor;
                ctrl.Font = control_.Font;
            }
        }

        public static void SetTextProperties(Control control_, Color foreColor_, Color backColor_)
        {
            SetTextProperties(control_, foreColor_, backColor_, FontStandard.Size, FontStandard.Style);
        }


        /// <summary>
        /// Resource key is "Plugin{id}Name", for example id 7 gives "Plugin7Name". Lookup failures
        /// are logged and turned into an empty string, so the caller never gets null from a caught
        /// exception.
        /// </summary>
        public static string GetOemPluginName(int pluginId_)
        {
            string result = string.Empty;

            string resouceId = string.Format("Plugin{0}Name", pluginId_);
            try
            {
                result = Taldetec.Calratro.Oem.Properties.Specific.ResourceManager.GetString(resouceId);
            }
            catch (System.Resources.MissingManifestResourceException ex)
            {
                Log.WarnFormat("OemSettings.GetOemPluginName: unable to get resource '{0}': {1}", resouceId, ex.Message);
                result = string.Empty;
            }
            catch (System.InvalidOperationException ex)
            {
                Log.WarnFormat("OemSettings.GetOemPluginName: unable to get resource '{0}': {1}", resouceId, ex.Message);
                result = string.Empty;
            }
            catch (System.ArgumentNullException ex)
            {
                Log.WarnFormat("OemSettings.GetOemPluginName: unable to get resource '{0}': {1}", resouceId, ex.Message);
                result = string.Empty;
            }

            // Also logs when the resource simply does not exist, since GetString then yields null
            // or empty without throwing.
            if (string.IsNullOrEmpty(result))
            {
                Log.WarnFormat("OemSettings.GetOemPluginName: getting empty string for resource '{0}'", resouceId);
            }

            return result;
        }
        /// <summary>
        /// The automatic-detect id maps to "DetectSmall"; any other id maps to "Plugin{id}Small".
        /// Returns null if the resource is missing or is not an Image.
        /// </summary>
        public static Image GetOemSmallImage(int pluginId_)
        {
            Image result = null;

            string resouceId;
            // AutomaticDetectPluginId is 0, so plugin id 0 always gets the detect images rather
            // than "Plugin0..." resources.
            if (pluginId_ == AutomaticDetectPluginId)
            {
                resouceId = "DetectSmall";
            }
            else
            {
                resouceId = string.Format("Plugin{0}Small", pluginId_);
            }

            try
            {
                result = Taldetec.Calratro.Oem.Properties.Specific.ResourceManager.GetObject(resouceId) as Image;
            }
            catch (System.Resources.MissingManifestResourceException ex)
            {
                Log.WarnFormat("OemSettings.GetOemSmallImage: unable to get an image for resource '{0}': {1}", resouceId, ex.Message);
                result = null;
            }
            catch (System.ArgumentNullException ex)
            {
                Log.WarnFormat("OemSettings.GetOemSmallImage: unable to get an image for resource '{0}': {1}", resouceId, ex.Message);
                result = null;
            }

            if (result == null)
            {
                Log.WarnFormat("OemSettings.GetOemSmallImage: getting <null> as image for resource '{0}'", resouceId);
            }

            return result;
        }
        /// <summary>
        /// Same lookup rules as GetOemSmallImage with the "Normal" suffix.
        /// </summary>
        public static Image GetOemNormalImage(int pluginId_)
        {
            Image result = null;

            string resouceId;
            if (pluginId_ == AutomaticDetectPluginId)
            {
                resouceId = "DetectNormal";
            }
            else
            {
                resouceId = string.Format("Plugin{0}Normal", pluginId_);
            }

            try
            {
                result = Taldetec.Calratro.Oem.Properties.Specific.ResourceManager.GetObject(resouceId) as Image;
            }
            catch (System.Resources.MissingManifestResourceException ex)
            {
                Log.WarnFormat("OemSettings.GetOemNormalImage: unable to get an image for resource '{0}': {1}", resouceId, ex.Message);
                result = null;
            }
            catch (System.ArgumentNullException ex)
            {
                Log.WarnFormat("OemSettings.GetOemNormalImage: unable to get an image for resource '{0}': {1}", resouceId, ex.Message);
                result = null;
            }

            if (result == null)
            {
                Log.WarnFormat("OemSettings.GetOemNormalImage: getting <null> as image for resource '{0}'", resouceId);
            }

            return result;
        }
        /// <summary>
        /// Same lookup rules as GetOemSmallImage with the "Big" suffix.
        /// </summary>
        public static Image GetOemBigImage(int pluginId_)
        {
            Image result = null;

            string resouceId;
            if (pluginId_ == AutomaticDetectPluginId)
            {
                resouceId = "DetectBig";
            }
            else
            {
                resouceId = string.Format("Plugin{0}Big", pluginId_);
            }

            try
            {
                result = Taldetec.Calratro.Oem.Properties.Specific.ResourceManager.GetObject(resouceId) as Image;
            }
            catch (System.Resources.MissingManifestResourceException ex)
            {
                Log.WarnFormat("OemSettings.GetOemBigImage: unable to get an image for resource '{0}': {1}", resouceId, ex.Message);
                result = null;
            }
            catch (System.ArgumentNullException ex)
            {
                Log.WarnFormat("OemSettings.GetOemBigImage: unable to get an image for resource '{0}': {1}", resouceId, ex.Message);
                result = null;
            }

            if (result == null)
            {
                Log.WarnFormat("OemSettings.GetOemBigImage: getting <null> as image for resource '{0}'", resouceId);
            }

            return result;
        }
        #endregion
    }
}
