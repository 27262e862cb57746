using Taldetec.Api.Gui.Localization.BaseLib.Properties;

// WD[01.02.01#03.10] ALPHA #0001 - START
// WD[01.02.02#03.10] BETA !0001 - START

#region TECHDOKU WD[01.02.0y#03.10]

// WD[01.02.01#04.10.08] ALPHA #0001 - 
// WD[01.02.01#04.10.09] ALPHA #0001 - 
// WD[01.02.01#04.10.10] ALPHA #0001 - 
// WD[01.02.01#04.10.11] ALPHA #0001 - 

// WD[01.02.02#04.10.08] BETA !0001 - 
// WD[01.02.02#04.10.09] BETA !0001 - 
// WD[01.02.02#04.10.10] BETA !0001 - 
// WD[01.02.02#04.10.11] BETA !0001 - 

#endregion TECHDOKU WD[01.02.0y#03.10]

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    /// <summary>
    /// Localized texts for device information data; only the device name text is defined here.
    /// </summary>
    public interface IWaterDataDeviceInformationSummaryProviderNode
    {
        #region PROPERTIES

        /// <summary>
        /// Localized text for the device name; page nodes inherit it.
        /// </summary>
        IPropertyText DeviceName { get; }

        #endregion PROPERTIES

        // WD[01.02.0x#04.10.08] WD[08.06.0x#04.10.08] ALPHA BETA !0005 - DELETE
        // WD[01.02.0x#04.10.09] ALPHA BETA !0005 - DELETE
        // WD[01.02.0x#04.10.10] ALPHA BETA !0005 - DELETE
        // WD[01.02.0x#04.10.11] ALPHA BETA !0005 - DELETE
    }
}
