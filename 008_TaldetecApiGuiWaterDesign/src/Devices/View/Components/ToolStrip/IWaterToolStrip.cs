using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.ToolStrip
{
    // WD[02.02.01#03.08.01] WD[02.02.02#03.08.01] ALPHA #0002 - START
    // WD[02.02.01#03.08.02] WD[02.02.02#03.08.02] ALPHA #0002 - END

    // WD[01.02.03#13.01] ALPHA #0003 - START
    // WD[01.02.04#13.01] BETA !0005 - START

    #region TECHDOK WD[01.0x.0y#13.01]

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

    #endregion TECHDOK WD[01.0x.0y#13.01]

    // WD[01.02.03#13.01] ALPHA #0003 - END
    // WD[01.02.04#13.01] BETA !0005 - END
}
