using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer
{
    /// <summary>
    /// Plain panel that fills its parent; header and footer hold their controls in one.
    /// </summary>
    public class SimplePanelContainer : PanelBase
    {
        public SimplePanelContainer(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            AutoResize = false;
            Dock = DockStyle.Fill;
        }
    }
}
