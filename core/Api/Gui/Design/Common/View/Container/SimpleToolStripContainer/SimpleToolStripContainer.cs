/*
 * Provides a tool strip container that switches to the manager renderer once its base
 * post-initialization has run and it sits inside a parent control, so it draws with the shared
 * ToolStripManager renderer.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.ToolStripBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Container.SimpleToolStripContainer
{
    public class SimpleToolStripContainer : ToolStripBase
    {
        public SimpleToolStripContainer(IOemDesign oemDesign) : base(oemDesign)
        {
        }
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);
            if (Parent != null) { RenderMode = ToolStripRenderMode.ManagerRenderMode; }
        }
    }
}
