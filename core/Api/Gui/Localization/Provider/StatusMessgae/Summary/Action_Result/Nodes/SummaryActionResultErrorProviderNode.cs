/*
 * Builds a fixed set of localized error-text nodes, one per device action (clearing errors,
 * configuring, reading data, sending radio telegrams, resetting to defaults), and hands them out
 * through the summary error interface. The constructor runs InitInstance once, and InitInstance
 * creates every node. After that the getters only return those objects, so the same instance comes
 * back on every call for the life of this node.
 */
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Error;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes.Interfaces;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes
{
    public sealed class SummaryActionResultErrorProviderNode : ISummaryActionResultErrorProviderNode
    {
        #region private fields

        /// <summary>
        /// These fields hold the concrete node types, and the getters below widen them to
        /// IPropertyText. Each field is assigned exactly once, in InitInstance.
        /// </summary>
        private ErrorClearErrorsFailedProviderNode _clearErrors;
        private ErrorConfigureDeviceFailedProviderNode _configureDevice;
        private ErrorReadDeviceDataFailedProviderNode _readDeviceData;
        private ErrorSendRadioTelegramsFailedProviderNode _sendRadioTelegrams;
        private ErrorSetToDefaultFailedProviderNode _setToDefault;

        #endregion

        #region ISummaryActionResultErrorProviderNode

        /// <summary>
        /// These getters are explicit interface members, so they can be reached only through an
        /// ISummaryActionResultErrorProviderNode reference, not through the class type.
        /// </summary>
        IPropertyText ISummaryActionResultErrorProviderNode.ClearErrors
        {
            get { return _clearErrors; }
        }

        IPropertyText ISummaryActionResultErrorProviderNode.ConfigureDevice
        {
            get { return _configureDevice; }
        }

        IPropertyText ISummaryActionResultErrorProviderNode.ReadDeviceData
        {
            get { return _readDeviceData; }
        }

        IPropertyText ISummaryActionResultErrorProviderNode.SendRadioTelegrams
        {
            get { return _sendRadioTelegrams; }
        }

        IPropertyText ISummaryActionResultErrorProviderNode.SetToDefault
        {
            get { return _setToDefault; }
        }

        #endregion

        public SummaryActionResultErrorProviderNode()
        {
            InitInstance();
        }

        #region InitInstance

        private void InitInstance()
        {
            _clearErrors = new ErrorClearErrorsFailedProviderNode();

            _configureDevice = new ErrorConfigureDeviceFailedProviderNode();

            _readDeviceData = new ErrorReadDeviceDataFailedProviderNode();

            _sendRadioTelegrams = new ErrorSendRadioTelegramsFailedProviderNode();

            _setToDefault = new ErrorSetToDefaultFailedProviderNode();
        }

        #endregion
    }
}
