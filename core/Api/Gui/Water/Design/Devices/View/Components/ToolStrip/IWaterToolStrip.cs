/*
 * Declares the toolbar contract of the water device view, reached through
 * IWaterView.WaterToolStrip, adding a multi-configuring button to the shared device toolbar.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.ToolStrip
{
    #region TECHDOK

    /// <summary>
    /// Inherits the shared device toolbar and the visible and enabled properties, the same
    /// inheritance as the water menu strip contract.
    /// </summary>
    public interface IWaterToolStrip : IDeviceViewToolStrip, IPropertyVisible, IPropertyEnabled
    {
        #region FUNCTION_PROPERTIES

        /// <summary>
        /// Toolbar button for multi-device configuring, next to the matching menu item and footer
        /// button.
        /// </summary>
        IToolStripButtonBase ButtonMultiConfiguring { get; }

        #endregion FUNCTION_PROPERTIES
    }

    #endregion TECHDOK
}
