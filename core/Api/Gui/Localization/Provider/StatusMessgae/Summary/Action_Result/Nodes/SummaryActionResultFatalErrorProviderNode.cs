/*
 * Groups five failure-message nodes behind one interface: clearing errors, configuring, reading
 * device data, sending radio telegrams and setting defaults. The constructor creates all five once
 * through InitInstance. Each explicit interface getter hands back its stored instance typed as
 * IPropertyText. Callers therefore receive the same node object on every read, and the message
 * text itself comes from that node's Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.FatalError;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes.Interfaces;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes
{
    /// <summary>
    /// Summary locale action result fatal error properties provider node
    /// </summary>
    public sealed class SummaryActionResultFatalErrorProviderNode : ISummaryActionResultFatalErrorProviderNode
    {
        #region Private Dependency Fields

        /// <summary>
        /// These fields are held as concrete types but exposed only as IPropertyText. They are set
        /// solely in InitInstance and never reassigned afterwards.
        /// </summary>
        private FatalErrorClearErrorsFailedProviderNode     _clearErrors;
        private FatalErrorConfigureDeviceFailedProviderNode _configureDevice;
        private FatalErrorReadDeviceDataFailedProviderNode  _readDeviceData;
        private FatalErrorSendRadioTelegramsFailedProviderNode _sendRadioTelegrams;
        private FatalErrorSetToDefaultFailedProviderNode    _setToDefault;

        #endregion Private Dependency Fields

        #region ISummaryActionResultFatalErrorProviderNode Members

        /// <summary>
        /// Clear errors error properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultFatalErrorProviderNode.ClearErrors
        {
            // Returns the stored instance, so repeated reads yield the same object. As an explicit
            // member, it is reachable only through the interface.
            get { return _clearErrors; }
        }

        /// <summary>
        /// Configure device error properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultFatalErrorProviderNode.ConfigureDevice
        {
            get { return _configureDevice; }
        }

        /// <summary>
        /// Readback error properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultFatalErrorProviderNode.ReadDeviceData
        {
            get { return _readDeviceData; }
        }

        /// <summary>
        /// Send radio telegrams error properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultFatalErrorProviderNode.SendRadioTelegrams
        {
            get { return _sendRadioTelegrams; }
        }

        /// <summary>
        /// SetToDefault error properties provider node
        /// </summary>
        IPropertyText ISummaryActionResultFatalErrorProviderNode.SetToDefault
        {
            get { return _setToDefault; }
        }

        #endregion ISummaryActionResultFatalErrorProviderNode Members

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SummaryActionResultFatalErrorProviderNode()
        {
            // The fields have no initializers, so without this call every getter would return
            // null.
            InitInstance();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// init instance
        /// </summary>
        private void InitInstance()
        {
            // The five assignments are independent of one another, so their order does not matter.
            // Each node is created once per summary instance.
            _clearErrors     = new FatalErrorClearErrorsFailedProviderNode();
            _configureDevice = new FatalErrorConfigureDeviceFailedProviderNode();
            _readDeviceData  = new FatalErrorReadDeviceDataFailedProviderNode();
            _sendRadioTelegrams = new FatalErrorSendRadioTelegramsFailedProviderNode();
            _setToDefault    = new FatalErrorSetToDefaultFailedProviderNode();
        }

        #endregion Private Methods
    }
}
