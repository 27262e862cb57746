using Taldetec.Api.Gui.Localization.BaseLib.Properties;

// WD[01.02.01#03.12] ALPHA #0001 - NEW PAGE
// WD[01.02.02#03.12] BETA !0001 - NEW PAGE

#region TECHDOKU WD[01.02.0y#03.12]

// WD[01.02.01#04.12.11] ALPHA #0001 - 
// WD[01.02.01#04.12.12] ALPHA #0001 - 
// WD[01.02.01#04.12.11] ALPHA #0001 - 

// WD[01.02.02#04.12.11] BETA !0001 - 
// WD[01.02.02#04.12.12] BETA !0001 - 
// WD[01.02.02#04.12.13] BETA !0001 - 

#endregion TECHDOKU WD[01.02.0y#03.12]

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    /// <summary>
    /// Localized texts for the device information page: inherited device name plus button and
    /// current flow texts.
    /// </summary>
    public interface IWaterSummaryEditorPageDeviceInformationProviderNode : IWaterDataDeviceInformationSummaryProviderNode
    {
        #region PROPERTIES

        /// <summary>
        /// Text for the page's navigation button.
        /// </summary>
        IPropertyText Button { get; }
        IPropertyText CurrentFlow { get; }

        #endregion PROPERTIES
    }
}
