/*
 * Extends the general summary data node with localized texts for the general summary page: a
 * button caption plus article, leakage, device title and channel fields.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IModuleSummaryEditorPageGeneralProviderNode : IDataGeneralSummaryProviderNode
    {
        IPropertyText Button { get; }

        IPropertyText ArticleNumber { get; }

        IPropertyText Leakage { get; }
       
        IPropertyText DeviceTitle { get; }
        
        IPropertyText ChannelSerialNumber { get; }
      
        IPropertyText ChannelLocation { get; }
       
    }
}
