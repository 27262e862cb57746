using System;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer
{
    /// <summary>
    /// Tells which navigation button, and so which editor page, became active.
    /// </summary>
    public class NavigationChangedEventArgs : EventArgs
    {
        public ISimpleNavigationButton ActiveButton { get; private set; }

        public NavigationChangedEventArgs(ISimpleNavigationButton activeButton_)
        {
            ActiveButton = activeButton_;
        }
    }
}
