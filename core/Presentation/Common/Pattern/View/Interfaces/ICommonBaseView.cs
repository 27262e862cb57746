/*
 * MDI child view contract made of a header, a workspace and a footer, with the usual styling and
 * enabled properties.
 */
using Taldetec.Presentation.Common.Container.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.View.Interfaces;
using System.Windows.Forms;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Pattern.View.Interfaces
{
    public interface ICommonBaseView : IMdiChildBaseView, IBaseView, IView, IModelViewPresenter, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        /// <summary>
        /// The new modifier redeclares MdiParent as a Windows Forms Form, hiding the MdiParent
        /// declared by the inherited view interfaces.
        /// </summary>
        new Form MdiParent { get; set; }
        ICommonHeader Header { get; }
        ICommonWorkspace Workspace { get; }
        ICommonFooter Footer { get; }
    }
}
