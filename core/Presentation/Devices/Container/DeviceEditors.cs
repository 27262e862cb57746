using System.Windows.Forms;

using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Controls;

namespace Taldetec.Presentation.Devices.Container
{
    /// <summary>
    /// Area of the device workspace that holds all editor pages on top of each other; the
    /// navigator shows one at a time. The create steps go on to the pages.
    /// </summary>
    internal class DeviceEditors : PanelBase, IContainer
    {
        internal DeviceEditors()
        {
            AutoSize = false;
            Dock = DockStyle.Fill;
        }

        internal void Add(BaseEditorPage editorPage_)
        {
            editorPage_.Visible = false;
            Controls.Add(editorPage_);
        }

        public void PreCreateControls()
        {
            foreach (Control control in Controls)
            {
                var container = control as IContainer;
                if (container != null)
                    container.PreCreateControls();
            }
        }

        public void PostCreateControls()
        {
            foreach (Control control in Controls)
            {
                var container = control as IContainer;
                if (container != null)
                    container.PostCreateControls();
            }
        }
    }
}
