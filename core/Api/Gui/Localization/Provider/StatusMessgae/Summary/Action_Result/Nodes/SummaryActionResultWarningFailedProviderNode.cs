/*
 * Groups five failure-warning nodes under one interface: clearing errors, configuring the device,
 * reading device data, sending radio telegrams and setting defaults. The constructor calls
 * InitInstance to create each node once. The explicit interface getters return those stored nodes
 * typed as IPropertyText. Every warning node implements Text explicitly, so this interface view is
 * the only way callers can read the messages.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes.Interfaces;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes
{
    /// <summary>
    /// Summary locale action result warning properties provider node
    /// </summary>
    public sealed class SummaryActionResultWarningFailedProviderNode : ISummaryActionResultWarningFailedProviderNode
    {
        #region Private Dependency Fields

        /// <summary>
        /// These are concrete warning-node fields, written only in InitInstance. They keep the same
        /// instances for the lifetime of this object.
        /// </summary>
        private WarningClearErrorsFailedProviderNode     _clearErrors;
        private WarningConfigureDeviceFailedProviderNode _configureDevice;
        private WarningReadDeviceDataFailedProviderNode  _readDeviceData;
        private WarningSendRadioTelegramsFailedProviderNode _sendRadioTelegrams;
        private WarningSetToDefaultFailedProviderNode    _setToDefault;

        #endregion Private Dependency Fields

        #region ISummaryActionResultWarningFailedProviderNode Members

        /// <summary>
        /// Clear errors warning properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultWarningFailedProviderNode.ClearErrors
        {
            // Returns the stored node, not a copy. Its Text calls ml_string on each read, so this
            // object keeps no message strings itself.
            get { return _clearErrors; }
        }

        /// <summary>
        /// Configure device warning properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultWarningFailedProviderNode.ConfigureDevice
        {
            get { return _configureDevice; }
        }

        /// <summary>
        /// Readback warning properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultWarningFailedProviderNode.ReadDeviceData
        {
            get { return _readDeviceData; }
        }

        /// <summary>
        /// Send radio telegrams warning properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultWarningFailedProviderNode.SendRadioTelegrams
        {
            get { return _sendRadioTelegrams; }
        }

        /// <summary>
        /// SetToDefault warning properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultWarningFailedProviderNode.SetToDefault
        {
            // Follows the same pattern as the other getters: the stored SetToDefault node is
            // returned unchanged.
            get { return _setToDefault; }
        }

        #endregion ISummaryActionResultWarningFailedProviderNode Members

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SummaryActionResultWarningFailedProviderNode()
        {
            // The fields have no initializers, so the getters would return null if this call were
            // removed.
            InitInstance();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// init instance
        /// </summary>
        private void InitInstance()
        {
            // The five creations are independent, so their order is free. Each node takes no
            // constructor arguments and holds no state of its own.
            _clearErrors     = new WarningClearErrorsFailedProviderNode();
            _configureDevice = new WarningConfigureDeviceFailedProviderNode();
            _readDeviceData  = new WarningReadDeviceDataFailedProviderNode();
            _sendRadioTelegrams = new WarningSendRadioTelegramsFailedProviderNode();
            _setToDefault    = new WarningSetToDefaultFailedProviderNode();
        }

        #endregion Private Methods
    }
}
