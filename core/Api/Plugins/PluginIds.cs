/*
 * Fixed numeric ids for the plugins: device plugins use 4 to 7 and export plugins use 50 and 51.
 * The predicates compare an id with one device constant each, and IsValidDevice combines them.
 */
namespace Taldetec.Api.Plugins
{
    /// <summary>
    /// Ids of all known plugins from this and other dlls of taldetec-Application - alphabetically sorted
    /// </summary>
    public static class PluginIds
    {
        public const int DEVICE_CALORIC = 4;
        public const int DEVICE_HEAT = 5;
        public const int DEVICE_MODULE = 6;
        public const int DEVICE_WATER = 7;

        public const int EXPORT_REP = 50;
        public const int EXPORT_XML = 51;


        public static bool IsValidDevice(int pluginId_)
        {
            // True only for ids 4, 5, 6 and 7. The export ids 50 and 51 and any other value give
            // false.
            bool res = (IsCaloric(pluginId_) || IsHeat(pluginId_) || IsModule(pluginId_) || IsWater(pluginId_));
            return res;
        }

        public static bool IsCaloric(int pluginId_)
        {
            bool res = (pluginId_ == DEVICE_CALORIC);
            return res;
        }

        public static bool IsHeat(int pluginId_)
        {
            bool res = (pluginId_ == DEVICE_HEAT);
            return res;
        }

        public static bool IsModule(int pluginId_)
        {
            bool res = (pluginId_ == DEVICE_MODULE);
            return res;
        }

        public static bool IsWater(int pluginId_)
        {
            bool res = (pluginId_ == DEVICE_WATER);
            return res;
        }
    }
}
