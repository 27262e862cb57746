/*
 * Collects the localized title texts for the summary of each device action, with separate titles
 * for configuring one device and configuring several. The constructor calls InitInstance, which
 * creates one title node per action and stores it as IPropertyText. The explicit interface getters
 * then return those stored objects unchanged, so callers always receive the same instance for a
 * given title.
 */
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Title;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Title.Interfaces;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Title
{
    public sealed class SummaryActionTitleProviderNode : ISummaryActionTitleProviderNode
    {
        #region private fields

        /// <summary>
        /// These fields are typed as IPropertyText rather than as the concrete title node classes,
        /// so a replacement node only has to implement IPropertyText. Each field is assigned once,
        /// in InitInstance.
        /// </summary>
        private IPropertyText _readDeviceDataTitle;
        private IPropertyText _singleConfigDeviceTitle;
        private IPropertyText _multiConfigDeviceTitle;
        private IPropertyText _clearErrorsTitle;
        private IPropertyText _setToDefaultTitle;
        private IPropertyText _sendRadioTelegramsTitle;

        #endregion

        #region ISummaryActionTitleProviderNode

        /// <summary>
        /// This getter can be reached only through an ISummaryActionTitleProviderNode reference,
        /// because it is an explicit interface member.
        /// </summary>
        IPropertyText ISummaryActionTitleProviderNode.ReadDeviceDataTitle
        {
            get { return _readDeviceDataTitle; }
        }

        IPropertyText ISummaryActionTitleProviderNode.SingleConfigDeviceTitle
        {
            get { return _singleConfigDeviceTitle; }
        }

        IPropertyText ISummaryActionTitleProviderNode.MultiConfigDeviceTitle
        {
            get { return _multiConfigDeviceTitle; }
        }

        IPropertyText ISummaryActionTitleProviderNode.ClearErrorsTitle
        {
            get { return _clearErrorsTitle; }
        }

        IPropertyText ISummaryActionTitleProviderNode.SetToDefaultTitle
        {
            get { return _setToDefaultTitle; }
        }

        IPropertyText ISummaryActionTitleProviderNode.SendRadioTelegramsTitle
        {
            get { return _sendRadioTelegramsTitle; }
        }

        #endregion

        public SummaryActionTitleProviderNode()
        {
            InitInstance();

        }

        #region InitInstance

        /// <summary>
        /// The order of creation here has no effect on the getters. Each field simply receives a
        /// new node that belongs to this provider instance alone.
        /// </summary>
        private void InitInstance()
        {
            _readDeviceDataTitle = new TitleReadDeviceDataProviderNode();

            _singleConfigDeviceTitle = new TitleSingleConfigDeviceProviderNode();

            _multiConfigDeviceTitle = new TitleMultiConfigDeviceProviderNode();

            _clearErrorsTitle = new TitleClearErrorsProviderNode();

            _setToDefaultTitle = new TitleSetToDefaultProviderNode();

            _sendRadioTelegramsTitle = new TitleSendRadioTelegramsProviderNode();
        }

        #endregion
    }
}
