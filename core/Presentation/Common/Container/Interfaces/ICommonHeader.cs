/*
 * Header container of a view with the same styling and enabled properties as the footer, exposing
 * a label that carries the title. The aliases fix which IContainer and IPropertyEnabled are
 * inherited.
 */
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IContainer = Taldetec.Presentation.Common.Interfaces.IContainer;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Container.Interfaces
{
    public interface ICommonHeader : IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        #region Properties
        ICommonLabel Title { get; }
        #endregion
    }
}
