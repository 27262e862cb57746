/*
 * Defines what a heat device view must offer. It combines the shared device, MDI child, control
 * and appearance view contracts with the heat device command set. It adds its own header,
 * workspace and footer parts and exposes the currently selected channel.
 */
using Taldetec.Presentation.Common.Pattern.View.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.heat.Container.Interfaces;
using Taldetec.Presentation.Devices.Pattern.View.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.View.Interfaces;
using System;

namespace Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces
{
    public interface IHeatView : IDeviceBaseView, ICommonBaseView, IMdiChildBaseView,
        IModelViewPresenter, IControl, IDesignSettings,
        IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled,
        IHeatDeviceCommands
    {
        IHeatHeader Header { get; }
        IHeatWorkspace Workspace { get; }
        IDeviceFooter Footer { get; }

        /// <summary>
        /// The selected channel is exposed both by index and by name.
        /// </summary>
        int SelectedChannelIdx { get; }
        String SelectedChannelName { get; }

        /// <summary>
        /// Tells the view that a command has finished executing; no result is passed in.
        /// </summary>
        void CommandExecFinished();
    }
}
