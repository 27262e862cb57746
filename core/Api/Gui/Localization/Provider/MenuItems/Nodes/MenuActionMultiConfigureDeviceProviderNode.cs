/*
 * Supplies the multi-configuring menu text and a separate tooltip text. Each is looked up by its
 * own id in the Gui ml enum, with an English text passed alongside.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.Gui.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuActionMultiConfigureDeviceProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return ml_string((int)ml.menu_multi_configuring, "&Multi Configuring...");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                return ml_string((int)ml.tooltip_multi_configuring, "Transmits the current device settings to other meters.");
            }
        }
    }
}
