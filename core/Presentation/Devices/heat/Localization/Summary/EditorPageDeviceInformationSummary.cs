/*
 * Supplies the label texts for a heat device's information page through
 * IEditorPageDeviceInformationSummary and also derives from BaseProviderSummary. Field
 * initializers build the seven node objects when the summary is constructed, and each getter hands
 * back its field unchanged. No call order is needed, and repeated reads of a property yield the
 * same object.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// Holds the labels for the device information page. Each node is created once and returned by
    /// reference.
    /// </summary>
    internal class EditorPageDeviceInformationSummary : BaseProviderSummary, IEditorPageDeviceInformationSummary
    {
        private readonly ILocalizationText _currentReturnTemperature = new CurrentReturnTemperatureNode();
        /// <summary>
        /// Implemented explicitly, so this and every other property here can be reached only
        /// through an IEditorPageDeviceInformationSummary reference, not through the class type.
        /// </summary>
        ILocalizationText IEditorPageDeviceInformationSummary.CurrentReturnTemperature
        {
            get { return _currentReturnTemperature; }
        }


        /// <summary>
        /// Readonly, so the node cannot be swapped after construction; the same holds for every
        /// field in this class.
        /// </summary>
        private readonly ILocalizationText _currentFlowTemperature = new CurrentFlowTemperatureNode();
        ILocalizationText IEditorPageDeviceInformationSummary.CurrentFlowTemperature
        {
            get { return _currentFlowTemperature; }
        }


        private readonly ILocalizationText _currentTemperatureDifference = new CurrentTemperatureDifferenceNode();
        ILocalizationText IEditorPageDeviceInformationSummary.CurrentTemperatureDifference
        {
            get { return _currentTemperatureDifference; }
        }


        private readonly ILocalizationText _currentEnergyFlow = new CurrentEnergyFlowNode();
        ILocalizationText IEditorPageDeviceInformationSummary.CurrentEnergyFlow
        {
            get { return _currentEnergyFlow; }
        }

        /// <summary>
        /// CurrentFlow and TotalFlow are typed as IPropertyText rather than ILocalizationText,
        /// because the interface declares them with that type.
        /// </summary>
        private readonly IPropertyText _currentFlow = new CurrentFlowNode();
        IPropertyText IEditorPageDeviceInformationSummary.CurrentFlow
        {
            get { return _currentFlow; }
        }

        private readonly IPropertyText _totalFlow = new TotalFlowNode();
        IPropertyText IEditorPageDeviceInformationSummary.TotalFlow
        {
            get { return _totalFlow; }
        }

        /// <summary>
        /// No getter here returns null, since each readonly field is assigned in its initializer
        /// and nothing in this class reassigns it.
        /// </summary>
        private readonly ILocalizationText _deviceName = new DeviceNameNode();
        ILocalizationText IEditorPageDeviceInformationSummary.DeviceName
        {
            get { return _deviceName; }
        }
    }
}
