/*
 * Declares a base view that is also IDesign and holds a read-write DeviceComponent in Plugin.
 */
using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces;
using Taldetec.Api.Plugins;


namespace Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces
{
    public interface IDeviceView : IBaseView, IDesign
    {
        DeviceComponent Plugin { get; set; }
     }
}
