using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.MenuStrip;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.ToolStrip;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.Footer;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Pattern
{
    /// <summary>
    /// Water device view joining the generic view and device view with water workspace, menu,
    /// toolbar and footer.
    /// </summary>
    public interface IWaterView : IView, IDeviceView
    {
        // WD[02.02.01#03.09.01] WD[02.02.02#03.09.01] ALPHA #0002 - START
        // WD[02.02.01#03.10.01] WD[02.02.02#03.10.01] ALPHA #0002 - START
        // WD[02.02.01#03.11.01] WD[02.02.02#03.11.01] ALPHA #0002 - START

        // WD[01.02.03#14.01] ALPHA #0003 - START
        // WD[01.02.04#14.01] BETA !0005 - START

        #region FUNCTION_PROPERTIES

        IWaterWorkspace WaterWorkspace { get; }
        /// <summary>
        /// Menu, toolbar and footer each expose their own multi-configuring control.
        /// </summary>
        IWaterMenuStrip WaterMenuStrip { get; }
        IWaterToolStrip WaterToolStrip { get; }
        IWaterFooter WaterFooter { get; }

        #endregion FUNCTION_PROPERTIES

        // WD[01.02.03#14.01] ALPHA #0003 - END
        // WD[01.02.04#14.01] BETA !0005 - END
        // WD[02.02.01#03.11.01] WD[02.02.02#03.11.01] ALPHA #0002 - END
        // WD[02.02.01#03.10.01] WD[02.02.02#03.10.01] ALPHA #0002 - END
        // WD[02.02.01#03.09.01] WD[02.02.02#03.09.01] ALPHA #0002 - END
    }
}
