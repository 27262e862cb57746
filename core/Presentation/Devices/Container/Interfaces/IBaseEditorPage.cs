/*
 * Describes an editor page for a device view as a styled container control that exposes a base
 * view and a single update method.
 */
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IBaseEditorPage : IContainer, IControl,IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        IBaseView View { get; }

        /// <summary>
        /// The contract does not say when a page update happens or what it triggers.
        /// </summary>
        void EditPageUpdate();
    }
}
