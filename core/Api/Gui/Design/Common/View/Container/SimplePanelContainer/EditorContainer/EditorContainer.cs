using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer
{
    /// <summary>
    /// Panel that fills the workspace beside the navigation panel and holds the editor pages; the
    /// navigation shows one page at a time.
    /// </summary>
    public class EditorContainer : PanelBase, IEditorContainer
    {
        public EditorContainer(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            AutoResize = false;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Brought to the front once placed, so the panel docks last and fills what the
        /// navigation panel and the status display leave.
        /// </summary>
        protected override void PostInitialize(object sender_, System.EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);
            if (Parent != null)
            {
                BringToFront();
            }
        }

        public void AddControls(Control control_)
        {
            Controls.Add(control_);
        }
    }
}
