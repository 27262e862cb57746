/*
 * Data handed to form factories: the main window, and for device masks also the plugin, the device
 * and configuration data sets, and the command forwarding data.
 */
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Plugins;
using System.Windows.Forms;


namespace Taldetec.Presentation.Data.Interfaces
{   public interface IFactoryData
    {   //--- properties
        Form MainForm { get; }
    }
    
    public interface IDeviceMaskData
        : IFactoryData
    {   DeviceComponent Plugin { get; }
        DeviceDataItemsSet DeviceData { get; }
        DeviceDataItemsSet ConfigData { get; }
        DeviceCommandForwardData CmdForwardData { get; }
    }
}
