/*
 * Carries a device command from EventManager.OpenDeviceMask to a device plugin: the plugin id,
 * device and configuration data, and optional forwarded connection data.
 */
using System;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;

namespace Taldetec.Api.Common.Events
{
  /// <summary>
  /// Device command event arguments.
  /// Invokes a device command within a device plugin
  /// </summary>
  //--------------------------------------------------------------
  public class NewDeviceCommandEventArgs : EventArgs
  {
    public int PluginId { get; private set; }
    public DeviceDataItemsSet DeviceData { get; private set; }
    public DeviceDataItemsSet ConfigData { get; private set; }
    public DeviceCommandForwardData CmdForwardData { get; private set; }

    /// <summary>
    /// Starts as true and is writable, so a handler can report failure back to the code that raised
    /// the event.
    /// </summary>
    public bool Result { get; set; }

    //--------------------------------------------------------------
    public NewDeviceCommandEventArgs(int pluginId_, DeviceDataItemsSet deviceData_, DeviceDataItemsSet configData_, 
      object objConnection_ = null, object objMbusValuesUserData72_ = null)
    {
      this.PluginId = pluginId_;
      this.DeviceData = deviceData_;
      this.ConfigData = configData_;
      this.Result = true;
      this.CmdForwardData = null;
      // The forward object is built only when at least one optional argument is set; when both are
      // null, CmdForwardData stays null and handlers must check for that.
      if(objConnection_ != null || objMbusValuesUserData72_ != null)
        this.CmdForwardData = new DeviceCommandForwardData(objConnection_, objMbusValuesUserData72_);
    }
  }
}
