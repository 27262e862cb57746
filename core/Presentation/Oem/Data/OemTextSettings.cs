/*
 * Holds the vendor's address texts, device and variant names and per-plugin lists of supported
 * variants. OemData reads them through IOemTextSettings, and only code in the same assembly can
 * set them, with no checks on the values.
 */
using System.Collections.Generic;

using static Taldetec.Api.Data.DataItems.AlbatrosId.Variants;

namespace Taldetec.Presentation.Oem.Data
{
    /// <summary>
    /// Vendor texts and supported variant lists. The ten variant names must be non-null, because
    /// OemLongestName reads their Length without a check.
    /// </summary>
    internal class OemTextSettings : IOemTextSettings
    {
        /// <summary>
        /// GetOemAddress returns this value and GetSupportAdresses returns the support address.
        /// </summary>
        public string OemAddress { get; internal set; }
        public string OemSupportAddress { get; internal set; }

        /// <summary>
        /// GetPluginName returns these four names for plugin ids 4 to 7.
        /// </summary>
        public string CaloricDeviceName { get; internal set; }
        public string HeatDeviceName { get; internal set; }
        public string ModuleDeviceName { get; internal set; }
        public string WaterDeviceName { get; internal set; }

        /// <summary>
        /// Keep these four distinct, so each name taken from GetLogicalDevices maps back to its own
        /// item.
        /// </summary>
        public string HeatLogicalDeviceNameWmz { get; internal set; }
        public string HeatLogicalDeviceNameKmz { get; internal set; }
        public string HeatLogicalDeviceNameImp1 { get; internal set; }
        public string HeatLogicalDeviceNameImp2 { get; internal set; }

        public string OemHeat5 { get; internal set; }
        public string OemHeat5US { get; internal set; }
        public string OemHeat5ComNoImp { get; internal set; }
        public string OemHeat5ComImp { get; internal set; }
        public string OemCaloric5 { get; internal set; }
        public string OemCaloric5p5 { get; internal set; }
        public string OemModule5p5WaterAMS { get; internal set; }
        public string OemModule5p5WaterMO { get; internal set; }
        public string OemModule5p5Heat { get; internal set; }
        public string OemWater5p5 { get; internal set; }


        /// <summary>
        /// OemData hands these lists out as stored, without copying.
        /// </summary>
        public IList<EOEM> CaloricAlbatrosIdOEMs { get; internal set; }
        /// <summary>
        /// A null stored here is passed on as null, because only unknown plugin ids get a new empty
        /// list.
        /// </summary>
        public IList<EOEM> HeatAlbatrosIdOEMs { get; internal set; }
        public IList<EOEM> ModuleAlbatrosIdOEMs { get; internal set; }
        public IList<EOEM> WaterAlbatrosIdOEMs { get; internal set; }
    }
}
