/*
 * OEM names and pictures for each plugin id, conversion both ways between HeatLogicalDevices
 * values and their display names, and variant product strings.
 */
using System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces
{   internal interface IOemPluginInformation
    {   string GetPluginName(int pluginId_);

        Icon GetPluginIcon(int pluginId_);

        Image GetPluginImage(int pluginId_);

        string GetLogicalDeviceName(HeatLogicalDevices item_);

        HeatLogicalDevices GetLogicalDeviceItem(string text_);

        object[] GetLogicalDevices();

        string OemHeat5US();

        string OemHeat5ComNoImp();

        string OemHeat5ComImp();

        string OemCaloric5p5();
    }
}
