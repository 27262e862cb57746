/*
 * Declares a panel that accepts any Windows Forms Control through AddControls.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.Interfaces
{
    public interface IEditorContainer : IPanelBase
    {
        void AddControls(Control control_);
    }
}
