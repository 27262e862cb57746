/*
 * View kinds; CreatePluginView compares a plugin Id with PluginView's value, 5.
 */
namespace Taldetec.Presentation.Builder
{
    public enum ViewTypes
    {
        None,
        MainView,
        DeviceListView,
        TechSupportView,
        AppAboutView,
        PluginView,
    }
}
