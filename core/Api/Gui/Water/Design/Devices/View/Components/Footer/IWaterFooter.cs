/*
 * Declares the footer contract of the water device view, reached through IWaterView.WaterFooter,
 * with a single button for configuring several devices.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.Footer
{
    #region TECHDOKU

    /// <summary>
    /// Unlike the menu strip and toolbar contracts, the footer extends no base interface, so it has
    /// no visibility or enablement members.
    /// </summary>
    public interface IWaterFooter
    {
        #region FUNCTION_PROPERTIES

        /// <summary>
        /// Footer button starting configuration of several devices at once.
        /// </summary>
        IActionButtonBase ButtonMultiConfiguring { get; }

        #endregion FUNCTION_PROPERTIES
    }

    #endregion TECHDOKU
}
