/*
 * Supplies the configuring menu text and a tooltip about writing changed parameters. The two come
 * from separate ids in the Api ml enum, so either can be reworded on its own.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuActionSingleConfigureDeviceProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return ml_string((int)ml.menu_configure, "&Configuring...");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                return ml_string((int)ml.message_190, "Write changed parameters to the metering device.");
            }
        }
    }
}
