/*
 * Collects the text nodes for the general page summary as public auto-properties. The constructor
 * calls InitInstance, which creates one node per property. The setters are private, so no caller
 * can swap a node afterwards, and each property keeps the instance made at construction.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public class DataGeneralSummaryProviderNode : IDataGeneralSummaryProviderNode
    {
        /// <summary>
        /// Unlike most of the other summary classes, these are public properties, so they can be
        /// read from the class type as well as through IDataGeneralSummaryProviderNode.
        /// </summary>
        public IPropertyText BatteryRestTime { get; private set; }
        public IPropertyText DeviceDate { get; private set; }
        public IPropertyText DeviceType { get; private set; }
        public IPropertyText ErrorCode { get; private set; }
        public IPropertyText ErrorDate { get; private set; }
        public IPropertyText InstallationDate { get; private set; }
        public IPropertyText InstallationLocation { get; private set; }
        public IPropertyText Medium { get; private set; }
        public IPropertyText SerialNumber { get; private set; }
        public IPropertyText SoftwareVersion { get; private set; }

        public DataGeneralSummaryProviderNode()
        {
            InitInstance();
        }

        /// <summary>
        /// Assigns all ten properties; a property left out here would stay null.
        /// </summary>
        private void InitInstance()
        {
            BatteryRestTime = new BatteryRestTimeProviderNode();
            DeviceDate = new DeviceDateProviderNode();
            DeviceType = new DeviceTypeProviderNode();
            ErrorCode = new ErrorCodeProviderNode();
            ErrorDate = new ErrorDateProviderNode();
            InstallationDate = new InstallationDateProviderNode();
            InstallationLocation = new InstallationLocationProviderNode();
            Medium = new MediumProviderNode();
            SerialNumber = new SerialNumberProviderNode();
            SoftwareVersion = new SoftwareVersionProviderNode();
        }
    }
}
