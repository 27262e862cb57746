using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.Presenter;


namespace Taldetec.Presentation.Pattern.View.Interfaces
{   public interface IBaseView
                    : IView
                    , IModelViewPresenter
                    , IControl
                    , IPropertyBackColor
                    , IPropertyForeColor
                    , IPropertyFont
                    , IPropertyEnabled
    {   /// <summary>
        /// When a device interaction takes place, the view can control its buttons state.
        /// If IsDeviceInteraction is true, the view can be hidden or can control its buttons state...
        /// Compare also: RequestDeviceInteraction, DeviceInteractionState and OperationState. 
        /// </summary>
        bool IsDeviceInteraction { get; set; }

        /// <summary>
        /// Device interaction lets a view hide itself or lock its buttons while the device is busy.
        /// </summary>
        BasePresenter Presenter { get; set; }
    }
}
