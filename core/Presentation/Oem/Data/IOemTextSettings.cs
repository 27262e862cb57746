/*
 * OEM texts. They cover the vendor and support addresses, the name of each device family, and
 * names for the four heat logical devices matching the WMZ, KMZ, IMP1 and IMP2 members of
 * HeatLogicalDevices. There are also variant product strings. Each device family also gets a list
 * of EOEM values from AlbatrosId.Variants.
 */
using static Taldetec.Api.Data.DataItems.AlbatrosId.Variants;
using System.Collections.Generic;

namespace Taldetec.Presentation.Oem.Data
{   internal interface IOemTextSettings
    {   string OemAddress { get; }
        string OemSupportAddress { get; }
        string CaloricDeviceName { get; }
        string HeatDeviceName { get; }
        string ModuleDeviceName { get; }
        string WaterDeviceName { get; }
        string HeatLogicalDeviceNameWmz { get; }
        string HeatLogicalDeviceNameKmz { get; }
        string HeatLogicalDeviceNameImp1 { get; }
        string HeatLogicalDeviceNameImp2 { get; }
        string OemHeat5 { get; }
        string OemHeat5US { get; }
        string OemHeat5ComNoImp { get; }
        string OemHeat5ComImp { get; }
        string OemCaloric5 { get; }
        string OemCaloric5p5 { get; }
        string OemModule5p5WaterAMS { get; }
        string OemModule5p5WaterMO { get; }
        string OemModule5p5Heat { get; }
        string OemWater5p5 { get; }
        IList<EOEM> CaloricAlbatrosIdOEMs { get; }
        IList<EOEM> HeatAlbatrosIdOEMs { get; }
        IList<EOEM> ModuleAlbatrosIdOEMs { get; }
        IList<EOEM> WaterAlbatrosIdOEMs { get; }
    }
}
