/*
 * Localization node for the general page: the shared general summary texts plus texts for the
 * navigation button, article number and leakage labels.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IWaterSummaryEditorPageGeneralProviderNode : IDataGeneralSummaryProviderNode
    {
        #region PROPERTIES

        IPropertyText Button { get; }

        IPropertyText ArticleNumber { get; }
        IPropertyText Leakage { get; }

        #endregion PROPERTIES
    }
}
