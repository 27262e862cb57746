/*
 * Exposes a plugin's numeric id and its DeviceComponent, both read-only.
 */
using Taldetec.Api.Plugins;
namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyPluginId
  {
    int PluginId
    {
      get;
    }


    DeviceComponent Plugin
    {
      get;
    }
  }
}
