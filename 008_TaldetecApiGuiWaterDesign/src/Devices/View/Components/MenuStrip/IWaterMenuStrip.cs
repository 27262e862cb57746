using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.MenuStrip
{
    // WD[02.02.01#03.07.01] WD[02.02.02#03.07.01] ALPHA #0002 - START
    // WD[02.02.01#03.07.02] WD[02.02.02#03.07.02] ALPHA #0002 - END

    // WD[01.02.03#12.01] ALPHA #0003 - NEW
    // WD[01.02.04#12.01] BETA !0005 - NEW

    public interface IWaterMenuStrip : IDeviceViewMenuStrip, IPropertyVisible, IPropertyEnabled
    {
        #region FUNCTION_PROPERTIES

        /// <summary>
        /// Menu entry for multi-device configuring, the menu counterpart of the toolbar and footer
        /// buttons.
        /// </summary>
        IToolStripMenuItemBase MenuItemMultiConfiguring { get; }

        #endregion FUNCTION_PROPERTIES
    }
}
