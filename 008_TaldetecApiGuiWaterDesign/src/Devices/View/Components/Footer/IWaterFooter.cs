using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.Footer
{
    // WD[01.02.01#11.01] ALPHA #0001 - NEW
    // WD[01.02.02#11.02] ALPHA #0002 - NEW
    // WD[01.02.03#11.01] ALPHA #0003 - NEW
    // WD[01.02.04#11.01] BETA !0005 - NEW

    #region TECHDOKU WD[01.0x.0y#11.01]

    public interface IWaterFooter
    {
        #region FUNCTION_PROPERTIES

        /// <summary>
        /// Footer button starting configuration of several devices at once.
        /// </summary>
        IActionButtonBase ButtonMultiConfiguring { get; }

        #endregion FUNCTION_PROPERTIES
    }

    #endregion TECHDOKU WD[01.0x.0y#11.01]
}
