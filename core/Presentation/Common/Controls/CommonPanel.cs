using Taldetec.Api.Oem;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// Panel in the default design, holding the logical device selection of a device header.
    /// </summary>
    internal class CommonPanel : Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.PanelBase
    {
        internal CommonPanel()
            : base(OemDesign.DefaultDesign)
        {
        }
    }
}
