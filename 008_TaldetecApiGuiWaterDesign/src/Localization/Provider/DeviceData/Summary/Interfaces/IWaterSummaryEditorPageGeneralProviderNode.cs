using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

// WD[01.02.01#03.13] ALPHA #0001 - NEW PAGE
// WD[01.02.02#03.13] BETA !0001 - NEW PAGE

#region TECHDOKU WD[01.02.0y#03.13]

// WD[01.02.01#04.13.19] ALPHA #0001 - NEW PAGE
// WD[01.02.01#04.13.20] ALPHA #0001 - NEW PAGE
// WD[01.02.01#04.13.21] ALPHA #0001 - NEW PAGE

// WD[01.02.02#04.13.19] BETA !0001 - NEW PAGE
// WD[01.02.02#04.13.20] BETA !0001 - NEW PAGE
// WD[01.02.02#04.13.21] BETA !0001 - NEW PAGE

#endregion TECHDOKU WD[01.02.0y#03.13]

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    /// <summary>
    /// Localized texts for the general page, extending the shared general summary texts.
    /// </summary>
    public interface IWaterSummaryEditorPageGeneralProviderNode : IDataGeneralSummaryProviderNode
    {
        #region PROPERTIES

        /// <summary>
        /// Text for the page's navigation button.
        /// </summary>
        IPropertyText Button { get; }

        /// <summary>
        /// Titles for the ArticleNumber and Leakage editors of the general page.
        /// </summary>
        IPropertyText ArticleNumber { get; }
        IPropertyText Leakage { get; }

        #endregion PROPERTIES
    }
}
