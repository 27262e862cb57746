using System;


namespace Taldetec.Presentation.Oem
{   [Flags]
    public enum HeatLogicalDevices
    {   None = 0,
        /// <summary>
        /// This maps logical device names through IOemPluginInformation.
        /// </summary>
        HeatFlowMeter = 1,
        ColdFlowMeter = 2,
        PulseCounter1 = 4,
        PulseCounter2 = 8,

        // names of the heat meter's logical devices as the heat mask (041) uses them
        WMZ = HeatFlowMeter,
        KMZ = ColdFlowMeter,
        IMP1 = PulseCounter1,
        IMP2 = PulseCounter2,
    }
}
