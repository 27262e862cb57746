/*
 * Declares a navigation panel that holds a device image and navigation buttons and reports the
 * active button. It raises NavigationChanging with CancelCmdEventArgs and NavigationChanged with
 * NavigationChangedEventArgs.
 */
using System;
using Taldetec.Api.Common.Events;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer
{
    public interface INavigationContainer : IPanelBase
    {
        IPictureBoxBase DeviceImage { get; }

        ISimpleNavigationButton ActiveButton { get; }

        /// <summary>
        /// Takes the concrete SimpleNavigationButton class, while ActiveButton returns the
        /// ISimpleNavigationButton interface.
        /// </summary>
        void AddControls(Controls.NavigationButtonItems.SimpleNavigationButton button_);


        event EventHandler<NavigationChangedEventArgs> NavigationChanged;
        event EventHandler<CancelCmdEventArgs> NavigationChanging;
    }
}
