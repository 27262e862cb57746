/*
 * Adds a Button label to the inherited general device data labels.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{

    public interface ISummaryEditorPageGeneralProviderNode : IDataGeneralSummaryProviderNode
    {
        IPropertyText Button { get; }
    }

}
