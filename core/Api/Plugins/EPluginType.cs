/*
 * Plugin kinds; Device is 0, so an unset value reads as Device.
 */
namespace Taldetec.Api.Plugins {
  public enum EPluginType {
    Device = 0,
    Import = 1,
    Export = 2,
  }
}
