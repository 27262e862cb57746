/*
 * Holds one design scheme's back color, text color, title color and font, taken once from the
 * OemData singleton at construction. Static properties hand out one lazily created instance per
 * scheme, so every caller of, for example, ErrorDesign shares one object whose values stay fixed
 * even if OemData changes later. SetTo and SetToTitle copy these values onto an IDesignSettings
 * target and differ only in which text color they apply.
 */
using System;
using System.Drawing;

using Taldetec.Api;
using Taldetec.Api.Extensions;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Oem
{
    internal sealed class OemDesign : IOemDesign, IPropertyForeColorR, IPropertyFontR, IDisposable 
    {
        /// <summary>
        /// These fields are readonly and set only in the constructor, so an instance never reflects
        /// later OemData changes.
        /// </summary>
        private readonly Color _backColor;
        private readonly Color _foreColor;
        private readonly Color _titleColor;
        private readonly Font _font;

        /// <summary>
        /// One cached instance per scheme. Each field starts null and is filled on the first read
        /// of its property.
        /// </summary>
        private static OemDesign _appDesign;
        private static OemDesign _actDesign;
        private static OemDesign _mainHeadDesign;
        private static OemDesign _footDesign;
        private static OemDesign _headDesign;
        private static OemDesign _infoDesign;
        private static OemDesign _warnDesign;
        private static OemDesign _errDesign;
        private static OemDesign _succesDesign;
        private static OemDesign _modifiedDesign;

        public static OemDesign AppDesign
        {
            get 
            {
                // The ?? assignment builds the instance on first access and returns the cached one
                // on every later access. The properties below follow the same pattern.
                return _appDesign ?? (_appDesign = new OemDesign(DesignScheme.Application));
            }
        }

        public static OemDesign ActivateDesign
        {
            get 
            {
                return _actDesign ?? (_actDesign = new OemDesign(DesignScheme.Activated));
            }
        }

        public static OemDesign MainHeaderDesign
        {
            get
            {
                return _mainHeadDesign ?? (_mainHeadDesign = new OemDesign(DesignScheme.MainFormHeader));
            }
        }

        public static OemDesign FooterDesign
        {
            get
            {
                return _footDesign ?? (_footDesign = new OemDesign(DesignScheme.Footer));
            }
        }

        public static OemDesign HeaterDesign
        {
            get
            {
                return _headDesign ?? (_headDesign = new OemDesign(DesignScheme.Header));
            }
        }

        public static OemDesign InfoDesign
        {
            get
            {
                return _infoDesign ?? (_infoDesign = new OemDesign(DesignScheme.Information));
            }
        }

        public static OemDesign WarningDesign
        {
            get
            {
                return _warnDesign ?? (_warnDesign = new OemDesign(DesignScheme.Warning));
            }
        }

        public static OemDesign ErrorDesign
        {
            get
            {
                return _errDesign ?? (_errDesign = new OemDesign(DesignScheme.Error));
            }
        }

        public static OemDesign SuccessDesign
        {
            get
            {
                return _succesDesign ?? (_succesDesign = new OemDesign(DesignScheme.Success));
            }
        }

        public static OemDesign ModifiedDesign
        {
            get
            {
                return _modifiedDesign ?? (_modifiedDesign = new OemDesign(DesignScheme.Modified));
            }
        }
        
        /// <summary>
        /// The fore color is not the scheme's text color as it stands: GetReadableForeColor derives
        /// it from the back color, taking the text color as input, while _titleColor keeps the raw
        /// text color. For example, Modified has no text color entry in OemData, so it passes
        /// Color.Empty in, and its font comes back null.
        /// </summary>
        internal OemDesign(DesignScheme scheme)
        {
            IOemSettings oemData = Singleton<OemData>.Inst;
            var titleColor = oemData.GetTextColor(scheme);
            this._titleColor = titleColor;
            this._backColor = oemData.GetFillColor(scheme);
            this._foreColor = _backColor.GetReadableForeColor(titleColor);
            this._font = oemData.GetTextFont(scheme);
        }

        #region Interface IPropertyForeColorR

        Color IPropertyForeColorR.ForeColor
        {
            get {return _foreColor;}
        }

        Color IPropertyForeColorR.TitleColor
        {
            get {return _titleColor;}
        }
        #endregion

        public Color BackColor
        {
            get { return _backColor; }
        }

        #region Interface IPropertyFontR

        Font IPropertyFontR.Font
        {
            get {return _font; }
        }
        #endregion

        #region Interface IOemDesign

        /// <summary>
        /// A null target is ignored. SetTo applies the derived readable fore color, while
        /// SetToTitle below applies the unadjusted title color; both use the same back color and
        /// font.
        /// </summary>
        void IOemDesign.SetTo(IDesignSettings item)
        {
            if (item == null) { return; }
            item.BackColor = _backColor;
            item.ForeColor = _foreColor;
            item.Font = _font;

        }

        void IOemDesign.SetToTitle(IDesignSettings item)
        {
            if (item == null) { return; }
            item.BackColor = _backColor;
            item.ForeColor = _titleColor;
            item.Font = _font;
        }
        #endregion

        void IDisposable.Dispose()
        {
            
        }
    }
}
