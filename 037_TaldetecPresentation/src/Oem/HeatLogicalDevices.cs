using System;


namespace Taldetec.Presentation.Oem
{   [Flags]
    public enum HeatLogicalDevices
    {   None = 0,
        /// <summary>
        /// This maps logical device names through IOemPluginInformation.
        /// </summary>
        HeatFlowMeter,
        ColdFlowMeter,
        PulseCounter1,
        PulseCounter2,
    }
}
