/*
 * Groups five success-message nodes behind one interface: clearing errors, configuring the device,
 * reading device data, sending radio telegrams and setting defaults. InitInstance, run from the
 * constructor, creates each node once. Each explicit interface getter returns its stored node
 * typed as IPropertyText. The clear-errors and configure-device success nodes implement Text
 * explicitly, so callers must read their messages through that view.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes.Interfaces;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes
{
    /// <summary>
    /// Summary locale action result success properties provider node
    /// </summary>
    public sealed class SummaryActionResultSuccessProviderNode : ISummaryActionResultSuccessProviderNode
    {
        #region Private Dependency Fields

        /// <summary>
        /// These fields are typed as the concrete node classes. The assignments in InitInstance are
        /// the only writes, so each field holds one node for the object's lifetime.
        /// </summary>
        private SuccessClearErrorsProviderNode _clearErrors;
        private SuccessConfigureDeviceProviderNode _configureDevice;
        private SuccessReadDeviceDataProviderNode _readDeviceData;
        private SuccessSendRadioTelegramsProviderNode _sendRadioTelegrams;
        private SuccessSetToDefaultProviderNode _setToDefault;

        #endregion Private Dependency Fields

        #region ISummaryActionResultSuccessProviderNode Members

        /// <summary>
        /// Clear errors success properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultSuccessProviderNode.ClearErrors
        {
            // Hands back the same ClearErrors node on every read. The message is built later, each
            // time its Text is read.
            get { return _clearErrors; }
        }

        /// <summary>
        /// Configure device success properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultSuccessProviderNode.ConfigureDevice
        {
            get { return _configureDevice; }
        }

        /// <summary>
        /// Readback success properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultSuccessProviderNode.ReadDeviceData
        {
            get { return _readDeviceData; }
        }

        /// <summary>
        /// Send radio telegrams success properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultSuccessProviderNode.SendRadioTelegrams
        {
            get { return _sendRadioTelegrams; }
        }

        /// <summary>
        /// SetToDefault success properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultSuccessProviderNode.SetToDefault
        {
            get { return _setToDefault; }
        }

        #endregion ISummaryActionResultSuccessProviderNode Members

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SummaryActionResultSuccessProviderNode()
        {
            // This must run before any getter is used, because the fields start as null and are
            // filled only here.
            InitInstance();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// init instance
        /// </summary>
        private void InitInstance()
        {
            // Each assignment stands alone, so their order does not matter.
            _clearErrors        = new SuccessClearErrorsProviderNode();
            _configureDevice    = new SuccessConfigureDeviceProviderNode();
            _readDeviceData     = new SuccessReadDeviceDataProviderNode();
            _sendRadioTelegrams = new SuccessSendRadioTelegramsProviderNode();
            _setToDefault       = new SuccessSetToDefaultProviderNode();
        }

        #endregion Private Methods
    }
}
