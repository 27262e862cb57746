/*
 * Central store for OEM branding: the colors, fonts, images and texts that the presentation layer
 * draws with. On first initialization through ISingletonInit it builds an OemAdapterSettings and
 * calls FillOemSettings, which in OemAdapterBase passes five settings objects to the Set methods
 * below; these are kept in private fields. Every other member reads from those fields, choosing by
 * design scheme, plugin id or heat logical device. No getter checks for a missing setting, so each
 * one needs the Set methods to have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Taldetec.Api;
using static Taldetec.Api.Data.DataItems.AlbatrosId.Variants;
using Taldetec.Presentation.Oem.Adaption;
using Taldetec.Presentation.Oem.Data;
using Taldetec.Presentation.Oem.Interfaces;

namespace Taldetec.Presentation.Oem
{
    public sealed class OemData : Singleton<OemData>, ISingletonInit, IOemSettings, IOemDesignSettings, IOemDefaultInformation, IOemPluginInformation, IOemSettingsSetOemData
    {
        /// <summary>
        /// These plugin ids drive the switches in GetPluginName, GetPluginIcon, GetPluginImage and
        /// GetSupportedAlbatrosIdOEMs. Any other id falls through to an empty string, null or an
        /// empty list.
        /// </summary>
        private const int CaloricPluginId = 4;
        private const int HeatPluginId = 5;
        private const int ModulePluginId = 6;
        private const int WaterPluginId = 7;

        /// <summary>
        /// These fields stay null until the matching Set method runs. The getters dereference them
        /// directly, so reading one before then throws NullReferenceException.
        /// </summary>
        private IOemColorSettings _fillColor;
        private IOemColorSettings _textColor;
        private IOemFontSettings _textFonts;
        private IOemGraphicSettings _oemGraphics;
        private IOemTextSettings _oemText;
        /// <summary>
        /// This field is static, so it guards across the whole process and not per instance.
        /// </summary>
        private static OemAdapterBase _settings;


        #region Singleton INIT

        /// <summary>
        /// The null check means the adapter is built and its settings are pushed only on the first
        /// call; later calls keep the settings already stored.
        /// </summary>
        void ISingletonInit.InitInstance()
        {
            if (_settings == null) {
                _settings = new OemAdapterSettings();
                _settings.FillOemSettings();
            }
        }

        #endregion

        #region Singleton OemData Adaption

        /// <summary>
        /// The passed object is kept by reference, not copied. The other four setters follow the
        /// same rule and reject null in the same way.
        /// </summary>
        void IOemSettingsSetOemData.SetBackColor(IOemColorSettings oemItem_)
        {
            if (oemItem_ == null ) { throw new ArgumentNullException("oemItem_"); }
            _fillColor = oemItem_;
        }

        void IOemSettingsSetOemData.SetForeColor(IOemColorSettings oemItem_)
        {
            if (oemItem_ == null) { throw new ArgumentNullException("oemItem_"); }
            _textColor = oemItem_;
        }

        void IOemSettingsSetOemData.SetTextFonts(IOemFontSettings oemItem_)
        {
            if (oemItem_ == null) { throw new ArgumentNullException("oemItem_"); }
            _textFonts = oemItem_;
            
        }

        void IOemSettingsSetOemData.SetGraphics(IOemGraphicSettings oemItem_)
        {
            if (oemItem_ == null) { throw new ArgumentNullException("oemItem_"); }
            _oemGraphics = oemItem_;
            
        }

        void IOemSettingsSetOemData.SetOemText(IOemTextSettings oemItem_)
        {
            if (oemItem_ == null) { throw new ArgumentNullException("oemItem_"); }
            _oemText = oemItem_;
        }

        #endregion

        #region Interface IOemDesignSettings

        /// <summary>
        /// Maps a scheme to its fill (background) color. Most schemes read the slot of the same
        /// name.
        /// </summary>
        Color IOemDesignSettings.GetFillColor(DesignScheme scheme_)
        {
            switch (scheme_)
            {
                case DesignScheme.Application:
                    return _fillColor.Application;
                
                case DesignScheme.MainFormHeader:
                    return _fillColor.MainFormHeader;
                
                case DesignScheme.Header:
                    return _fillColor.Header;
                
                case DesignScheme.Footer:
                    return _fillColor.Footer;
                
                case DesignScheme.Information:
                    return _fillColor.Information;
                
                case DesignScheme.Warning:
                    return _fillColor.Warning;
                
                case DesignScheme.Error:
                    return _fillColor.Error;
                
                case DesignScheme.Success:
                    return _fillColor.Success;
                
                // Title has no fill slot of its own here and takes the Header fill.
                case DesignScheme.Title:
                    return _fillColor.Header;
                
                case DesignScheme.Activated:
                    return _fillColor.Activated;
                
                case DesignScheme.Disabled:
                    return _fillColor.Disabled;
                
                case DesignScheme.Accent1:
                    return _fillColor.Accent1;
                
                case DesignScheme.Accent2:
                    return _fillColor.Accent2;
                
                case DesignScheme.Accent3:
                    return _fillColor.Accent3;
                
                case DesignScheme.Modified:
                    return _fillColor.Modified;

                // Any scheme not listed gives Color.Empty rather than throwing.
                default:
                    return Color.Empty;
            }
        }

        /// <summary>
        /// Maps a scheme to its text color, with one crossing: Header reads the Title slot.
        /// </summary>
        Color IOemDesignSettings.GetTextColor(DesignScheme scheme_)
        {
            switch (scheme_)
            {
                case DesignScheme.Application:
                    return _textColor.Application;

                case DesignScheme.MainFormHeader:
                    return _textColor.MainFormHeader;

                // Header text takes the Title color, and GetTextFont does the same for the font.
                case DesignScheme.Header:
                    return _textColor.Title;

                case DesignScheme.Footer:
                    return _textColor.Footer;

                case DesignScheme.Information:
                    return _textColor.Information;

                case DesignScheme.Warning:
                    return _textColor.Warning;

                case DesignScheme.Error:
                    return _textColor.Error;

                case DesignScheme.Success:
                    return _textColor.Success;

                case DesignScheme.Title:
                    return _textColor.Title;

                case DesignScheme.Activated:
                    return _textColor.Activated;

                case DesignScheme.Disabled:
                    return _textColor.Disabled;

                case DesignScheme.Accent1:
                    return _textColor.Accent1;

                case DesignScheme.Accent2:
                    return _textColor.Accent2;

                case DesignScheme.Accent3:
                    return _textColor.Accent3;
                    
                // Modified has no case here, so it lands in this default and gives Color.Empty
                // even though the color settings have a Modified slot.
                default:
                    return Color.Empty;
            }
        }

        /// <summary>
        /// Follows the same mapping as GetTextColor. Header uses the Title font, and unlisted
        /// schemes, Modified among them, give null.
        /// </summary>
        Font IOemDesignSettings.GetTextFont(DesignScheme scheme_)
        {
            switch (scheme_)
            {
                case DesignScheme.Application:
                    return _textFonts.Application;

                case DesignScheme.MainFormHeader:
                    return _textFonts.MainFormHeader;

                case DesignScheme.Header:
                    return _textFonts.Title;

                case DesignScheme.Footer:
                    return _textFonts.Footer;

                case DesignScheme.Information:
                    return _textFonts.Information;

                case DesignScheme.Warning:
                    return _textFonts.Warning;

                case DesignScheme.Error:
                    return _textFonts.Error;

                case DesignScheme.Success:
                    return _textFonts.Success;

                case DesignScheme.Title:
                    return _textFonts.Title;

                case DesignScheme.Activated:
                    return _textFonts.Activated;

                case DesignScheme.Disabled:
                    return _textFonts.Disabled;

                case DesignScheme.Accent1:
                    return _textFonts.Accent1;

                case DesignScheme.Accent2:
                    return _textFonts.Accent2;

                case DesignScheme.Accent3:
                    return _textFonts.Accent3;

                default:
                    return null;
            }
        }

        #endregion

        #region Interface IOemSettings

        /// <summary>
        /// The graphics and address getters below are plain passthroughs. They return whatever the
        /// adapter stored, null included.
        /// </summary>
        public Image GetBackgroundLogo()
        {
            return _oemGraphics.BackgroundLogo;
        }

        public Image GetAppLogo()
        {
            return _oemGraphics.AppLogo;
        }

        public Image GetSplashScreen()
        {
            return _oemGraphics.SplashScreen;
        }

        public Icon GetAppIcon()
        {
            return _oemGraphics.AppIcon;
        }

        public string GetOemAddress()
        {
            return _oemText.OemAddress;
        }

        public string GetSupportAdresses()
        {
            return _oemText.OemSupportAddress;
        }
        #endregion

        #region Interface IOemDefaultInformation

        /// <summary>
        /// Starts from string.Empty, so an unknown plugin id returns an empty string, not null. For
        /// example, GetPluginName(5) returns HeatDeviceName.
        /// </summary>
        public string GetPluginName(int pluginId_)
        {
            var result = string.Empty;
            
            switch (pluginId_)
            {
                case CaloricPluginId:
                    result = _oemText.CaloricDeviceName;
                    break;
                case HeatPluginId:
                    result = _oemText.HeatDeviceName;
                    break;
                case ModulePluginId:
                    result = _oemText.ModuleDeviceName;
                    break;
                case WaterPluginId:
                    result = _oemText.WaterDeviceName;
                    break;
            }

            return result;
        }

        #endregion

        #region Interface IOemPluginInformation


        /// <summary>
        /// Each of these methods returns one fixed device name text from the text settings, with no
        /// fallback.
        /// </summary>
        public string OemHeat5()
        {
            return _oemText.OemHeat5;
        }

        public string OemHeat5US()
        {
            return _oemText.OemHeat5US;
        }

        public string OemHeat5ComNoImp()
        {
            return _oemText.OemHeat5ComNoImp;
        }

        public string OemHeat5ComImp()
        {
            return _oemText.OemHeat5ComImp;
        }

        public string OemCaloric5()
        {
            return _oemText.OemCaloric5;
        }

        public string OemCaloric5p5()
        {
            return _oemText.OemCaloric5p5;
        }

        public string OemModule5p5WaterAMS()
        {
            return _oemText.OemModule5p5WaterAMS;
        }

        public string OemModule5p5WaterMO()
        {
            return _oemText.OemModule5p5WaterMO;
        }

        public string OemModule5p5Heat()
        {
            return _oemText.OemModule5p5Heat;
        }

        public string OemWater5p5()
        {
            return _oemText.OemWater5p5;
        }

        /// <summary>
        /// Scans ten names in a fixed order and keeps a name only when it is strictly longer than
        /// the best so far, so on a tie the earlier name wins. For example, lengths 6, 8, 8 return
        /// the second name. If all ten are empty the result is string.Empty.
        /// </summary>
        public string OemLongestName()
        {
            var longestName = string.Empty;
            var maxLength = 0;
            // Each name is read with .Length and no null check, so any null name throws
            // NullReferenceException.
            if (_oemText.OemCaloric5.Length > maxLength)
            {
                longestName = _oemText.OemCaloric5;
                maxLength = longestName.Length;
            }
            if (_oemText.OemCaloric5p5.Length > maxLength)
            {
                longestName = _oemText.OemCaloric5p5;
                maxLength = longestName.Length;
            }
            if (_oemText.OemHeat5.Length > maxLength)
            {
                longestName = _oemText.OemHeat5;
                maxLength = longestName.Length;
            }
            if (_oemText.OemHeat5ComImp.Length > maxLength)
            {
                longestName = _oemText.OemHeat5ComImp;
                maxLength = longestName.Length;
            }
            if (_oemText.OemHeat5ComNoImp.Length > maxLength)
            {
                longestName = _oemText.OemHeat5ComNoImp;
                maxLength = longestName.Length;
            }
            if (_oemText.OemHeat5US.Length > maxLength)
            {
                longestName = _oemText.OemHeat5US;
                maxLength = longestName.Length;
            }
            if (_oemText.OemModule5p5Heat.Length > maxLength)
            {
                longestName = _oemText.OemModule5p5Heat;
                maxLength = longestName.Length;
            }
            if (_oemText.OemModule5p5WaterAMS.Length > maxLength)
            {
                longestName = _oemText.OemModule5p5WaterAMS;
                maxLength = longestName.Length;
            }
            if (_oemText.OemModule5p5WaterMO.Length > maxLength)
            {
                longestName = _oemText.OemModule5p5WaterMO;
                maxLength = longestName.Length;
            }
            if (_oemText.OemWater5p5.Length > maxLength)
            {
                longestName = _oemText.OemWater5p5;
                maxLength = longestName.Length;
            }
            
            return longestName;
        }

        /// <summary>
        /// Picks the plugin's icon image by id and turns it into a System.Drawing.Icon. An unknown
        /// id or a missing image returns null.
        /// </summary>
        public Icon GetPluginIcon(int pluginId_)
        {
            Image img;

            switch (pluginId_)
            {
                case CaloricPluginId:
                    img = _oemGraphics.CaloricIcon;
                    break;
                case HeatPluginId:
                    img = _oemGraphics.HeatIcon;
                    break;
                case ModulePluginId:
                    img =_oemGraphics.ModuleIcon;
                    break;
                case WaterPluginId:
                    img = _oemGraphics.WaterIcon;
                    break;
                default:
                    img = null;
                    break;
            }

            // This null return must come before the cast, because an unknown id sets img to null.
            if (img == null) { return null; }
            
            // An explicit cast, not an as-cast: an image that is not a Bitmap throws
            // InvalidCastException here.
            var backBitmap = (Bitmap)img;
            // GetHicon creates a native icon handle from the bitmap, and Icon.FromHandle wraps
            // that handle. A new Icon is built on every call.
            var iconSouth = Icon.FromHandle(backBitmap.GetHicon());
            
            return iconSouth;
        }

        /// <summary>
        /// Returns the stored plugin image as it is, with no conversion. An unknown id returns
        /// null.
        /// </summary>
        public Image GetPluginImage(int pluginId_)
        {
            Image img;

            switch (pluginId_)
            {
                case CaloricPluginId:
                    img = _oemGraphics.CaloricImage;
                    break;
                case HeatPluginId:
                    img = _oemGraphics.HeatImage;
                    break;
                case ModulePluginId:
                    img = _oemGraphics.ModuleImage;
                    break;
                case WaterPluginId:
                    img = _oemGraphics.WaterImage;
                    break;
                
                default:
                    img = null;
                    break;
            }

            return img;
        }

        /// <summary>
        /// Returns the EOEM list stored for the plugin. An unknown id gets a new empty list on each
        /// call, so callers can enumerate the result without checking for null.
        /// </summary>
        public IList<EOEM> GetSupportedAlbatrosIdOEMs(int pluginId_)
        {
            IList<EOEM> oemSupport;
            switch (pluginId_)
            {
                case CaloricPluginId:
                    oemSupport = _oemText.CaloricAlbatrosIdOEMs;
                    break;
                case HeatPluginId:
                    oemSupport = _oemText.HeatAlbatrosIdOEMs;
                    break;
                case ModulePluginId:
                    oemSupport = _oemText.ModuleAlbatrosIdOEMs;
                    break;
                case WaterPluginId:
                    oemSupport = _oemText.WaterAlbatrosIdOEMs;
                    break;
                default:
                    oemSupport = new List<EOEM>();
                    break;
            }

            return oemSupport;
        }

        #endregion

        #region Heat logical devices

        /// <summary>
        /// Maps a heat logical device to its OEM display name. Any other value, None included,
        /// returns string.Empty.
        /// </summary>
        public string GetLogicalDeviceName(HeatLogicalDevices item_)
        {
            var text = string.Empty;
            switch (item_)
            {
                case HeatLogicalDevices.HeatFlowMeter:
                    text =  _oemText.HeatLogicalDeviceNameWmz;
                    break;
                case HeatLogicalDevices.ColdFlowMeter:
                    text = _oemText.HeatLogicalDeviceNameKmz;
                    break;
                case HeatLogicalDevices.PulseCounter1:
                    text = _oemText.HeatLogicalDeviceNameImp1;
                    break;
                case HeatLogicalDevices.PulseCounter2:
                    text = _oemText.HeatLogicalDeviceNameImp2;
                    break;
            }

            return text;
        }

        /// <summary>
        /// Reverse of GetLogicalDeviceName, using exact, case-sensitive string equality. The checks
        /// run in a fixed order, so if two stored names are equal the earlier device wins. No match
        /// gives None. A null argument throws NullReferenceException, because Equals is called on
        /// it.
        /// </summary>
        public HeatLogicalDevices GetLogicalDeviceItem(string text_)
        {
            if (text_.Equals(_oemText.HeatLogicalDeviceNameWmz)) {
                return HeatLogicalDevices.HeatFlowMeter;
            }
            if (text_.Equals(_oemText.HeatLogicalDeviceNameKmz)) {
                return HeatLogicalDevices.ColdFlowMeter;
            }
            if (text_.Equals(_oemText.HeatLogicalDeviceNameImp1)) {
                return HeatLogicalDevices.PulseCounter1;
            }
            if (text_.Equals(_oemText.HeatLogicalDeviceNameImp2)) {
                return HeatLogicalDevices.PulseCounter2;
            }

            return HeatLogicalDevices.None;
        }

        /// <summary>
        /// Lists the names in the same order as the enum cases above, so any entry passed back to
        /// GetLogicalDeviceItem maps to its device. The result is object[], so it can be passed
        /// straight to a list control's item collection.
        /// </summary>
        public object[] GetLogicalDevices()
        {
            var ld = new object[]
                     {
                         _oemText.HeatLogicalDeviceNameWmz,
                         _oemText.HeatLogicalDeviceNameKmz,
                         _oemText.HeatLogicalDeviceNameImp1,
                         _oemText.HeatLogicalDeviceNameImp2
                     };
            return ld;
        }

        #endregion
    }
}
