/*
 * Provides the text nodes for the radio settings summary: the AES entries, RF mode and system, and
 * four walk-by entries. Construction runs InitInstance, which stores one node in each
 * IPropertyText field. The explicit interface getters return those nodes unchanged, so they are
 * visible only through IDataRadioSettingsSummaryProviderNode. Because every field is typed as
 * IPropertyText, any node type that implements that interface can be assigned here without
 * changing the getters.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public class DataRadioSettingsSummaryProviderNode : IDataRadioSettingsSummaryProviderNode
    {
        private IPropertyText _aesCodingAllowed;
        private IPropertyText _aesKey;
        private IPropertyText _rfMode;
        private IPropertyText _rfSystem;
        private IPropertyText _walkbyDelayDays;
        private IPropertyText _walkbyHours;
        /// <summary>
        /// WalkbyTypeOfRead is backed by WalkbyModeProviderNode, so the wording of this entry is
        /// changed in that node type.
        /// </summary>
        private IPropertyText _walkbyTypeOfRead;
        private IPropertyText _walkbyNoTransmission;

        IPropertyText IDataRadioSettingsSummaryProviderNode.AesCodingAllowed { get { return _aesCodingAllowed; } }
        IPropertyText IDataRadioSettingsSummaryProviderNode.AesKey { get { return _aesKey; } }
        IPropertyText IDataRadioSettingsSummaryProviderNode.RfMode { get { return _rfMode; } }
        IPropertyText IDataRadioSettingsSummaryProviderNode.RfSystem { get { return _rfSystem; } }
        IPropertyText IDataRadioSettingsSummaryProviderNode.WalkbyDelayDays { get { return _walkbyDelayDays; } }
        IPropertyText IDataRadioSettingsSummaryProviderNode.WalkbyHours { get { return _walkbyHours; } }
        IPropertyText IDataRadioSettingsSummaryProviderNode.WalkbyTypeOfRead { get { return _walkbyTypeOfRead; } }
        IPropertyText IDataRadioSettingsSummaryProviderNode.WalkbyNoTransmission { get { return _walkbyNoTransmission; } }

        public DataRadioSettingsSummaryProviderNode()
        {
            InitInstance();
        }

        /// <summary>
        /// Each of the eight fields gets a new node here, so two summary instances never share a
        /// node.
        /// </summary>
        private void InitInstance()
        {
            _aesCodingAllowed = new AesCodingAllowedProviderNode();
            _aesKey = new AesKeyProviderNode();
            _rfMode = new RfModeProviderNode();
            _rfSystem = new RfSystemProviderNode();
            _walkbyDelayDays = new WalkbyDelayDaysProviderNode();
            _walkbyHours = new WalkbyHoursProviderNode();
            _walkbyTypeOfRead = new WalkbyModeProviderNode();
            _walkbyNoTransmission = new WalkbyNoTransmissionProviderNode();
        }
    }
}
