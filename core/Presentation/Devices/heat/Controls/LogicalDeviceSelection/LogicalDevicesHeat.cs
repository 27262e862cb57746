using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Api.GuiItems;
using Taldetec.Api.Gui.Design.Base.View.Controls.LogicalDeviceSelection;

using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Controls.Interfaces;


// Devices.Heat -->
namespace Taldetec.Presentation.Devices.heat.Controls.LogicalDeviceSelection
{
    /// <summary>
    /// Represent a header logical device control class.
    /// </summary>
    public class LogicalDevicesHeat
                       : LogicalDevicesBase
    {
        #region Constructors & Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public LogicalDevicesHeat()
            : base(new CommonPanel())
        {
        }
        #endregion
    }
}
// <--
