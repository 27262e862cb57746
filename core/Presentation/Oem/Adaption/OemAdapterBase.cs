/*
 * Base for OEM adapters. The constructor creates five empty settings objects, subclasses fill them
 * in through their internal setters, and FillOemSettings then hands all five to the OemData
 * singleton.
 */
using Taldetec.Presentation.Oem.Data;
using Taldetec.Api;

namespace Taldetec.Presentation.Oem.Adaption
{
    internal abstract class OemAdapterBase
    {
        protected OemColorSettings BackColorSettings {get; private set;}
        protected OemColorSettings ForeColorSettings { get; private set; }
        protected OemFontSettings TextFontsSettings { get; private set; }
        protected OemGraphicSettings OemGraphicsSettings { get; private set; }
        protected OemTextSettings OemTextSettings { get; private set; }


        #region Constructor

        internal OemAdapterBase()
        {
            BackColorSettings = new OemColorSettings();
            ForeColorSettings = new OemColorSettings();
            TextFontsSettings = new OemFontSettings();
            OemGraphicsSettings = new OemGraphicSettings();
            OemTextSettings = new OemTextSettings();
        }

        #endregion

        /// <summary>
        /// Call this only after the settings are filled in. OemData stores these same objects, not
        /// copies, so later edits to them show through its getters. Each Set call throws
        /// ArgumentNullException on null, which cannot happen here because only the constructor
        /// assigns these properties.
        /// </summary>
        internal virtual void FillOemSettings()
        {
            IOemSettingsSetOemData oemData = Singleton<OemData>.Inst;
            oemData.SetBackColor(BackColorSettings);
            oemData.SetForeColor(ForeColorSettings);
            oemData.SetTextFonts(TextFontsSettings);
            oemData.SetGraphics(OemGraphicsSettings);
            oemData.SetOemText(OemTextSettings);
        }
        
    }
}
