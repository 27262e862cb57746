/*
 * Footer container of a view, styled through design settings, color and font properties and an
 * enabled state, and exposing the button that closes the view. The aliases fix which IContainer
 * and IPropertyEnabled are inherited.
 */
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IContainer = Taldetec.Presentation.Common.Interfaces.IContainer;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Container.Interfaces
{
    public interface ICommonFooter : IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Properties
        ICommonButton CloseView { get; }
        #endregion
    }
}
