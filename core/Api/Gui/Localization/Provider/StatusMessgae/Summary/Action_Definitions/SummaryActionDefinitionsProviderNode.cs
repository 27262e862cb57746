using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions.Interfaces;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions
{
    /// <summary>
    /// Summary locale action result definition properties provider node (for status bar)
    /// </summary>
    public sealed class SummaryActionDefinitionsProviderNode : ISummaryActionDefinitionsProviderNode
    {
        #region Private Dependency Fields

        /// <summary>
        /// The fields are typed by interface, so any node implementing the resource text contract
        /// could be put in; the constructor alone decides which concrete node backs each action.
        /// </summary>
        private IPropertyResText _readDataFromDevice;
        private IPropertyResText _clearErrors;
        private IPropertyResText _verifyData;
        private IPropertyResText _establishingConnection;
        private IPropertyResText _sendRadioTelegrams;
        private IPropertyResText _setToDefault;
        private IPropertyResText _writeDataIntoDevice;

        #endregion Private Dependency Fields

        #region ISummaryActionDefinitionsProviderNode Members

        /// <summary>
        /// Clear errors properties provider action node (for status bar)
        /// </summary>
        IPropertyResText ISummaryActionDefinitionsProviderNode.ClearErrors
        {
            // Explicit interface member; callers see only the interface, not the concrete action
            // node.
            get { return _clearErrors; }
        }

        /// <summary>
        /// Verify data properties provider action node (for status bar)
        /// </summary>
        IPropertyResText ISummaryActionDefinitionsProviderNode.VerifyData
        {
            get { return _verifyData; }
        }

        /// <summary>
        /// Establishing connection properties provider action node (for status bar)
        /// </summary>
        IPropertyResText ISummaryActionDefinitionsProviderNode.EstablishingConnection
        {
            get { return _establishingConnection; }
        }

        /// <summary>
        /// Read data from device properties provider action node (for status bar)
        /// </summary>
        IPropertyResText ISummaryActionDefinitionsProviderNode.ReadDataFromDevice
        {
            get { return _readDataFromDevice; }
        }

        /// <summary>
        /// Send radio telegramms properties provider action node (for status bar)
        /// </summary>
        IPropertyResText ISummaryActionDefinitionsProviderNode.SendRadioTelegrams
        {
            get { return _sendRadioTelegrams; }
        }

        /// <summary>
        /// Set default values properties provider action node (for status bar)
        /// </summary>
        IPropertyResText ISummaryActionDefinitionsProviderNode.SetToDefault
        {
            get { return _setToDefault; }
        }

        /// <summary>
        /// Write data into device properties provider action node (for status bar)
        /// </summary>
        IPropertyResText ISummaryActionDefinitionsProviderNode.WriteDataIntoDevice
        {
            get { return _writeDataIntoDevice; }
        }

        #endregion ISummaryActionDefinitionsProviderNode Members

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SummaryActionDefinitionsProviderNode()
        {
            // Fills all seven fields before any getter can be used, so none of them returns null.
            InitInstance();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// init instance
        /// </summary>
        private void InitInstance()
        {
            // Assignment order does not matter; each node is independent and none reads another
            // during construction.
            _clearErrors             = new ActionClearErrorsProviderNode();
            _verifyData              = new ActionVerifyDataProviderNode();
            _establishingConnection  = new ActionEstablishingConnectionProviderNode();
            _readDataFromDevice      = new ActionReadDataFromDeviceProviderNode();
            _sendRadioTelegrams      = new ActionSendRadioTelegramsProviderNode();
            _setToDefault            = new ActionSetToDefaultProviderNode();
            _writeDataIntoDevice     = new ActionWriteDataIntoDeviceProviderNode();
        }

        #endregion Private Methods
    }
}
