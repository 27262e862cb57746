/*
 * Extends the general-page summary labels from DataGeneralSummaryProviderNode with a navigation
 * button label. After the base constructor, InitInstance creates one
 * NavigationGeneralProviderNode, and ISummaryEditorPageGeneralProviderNode.Button returns that
 * instance.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary
{
    public class SummaryEditorPageGeneralProviderNode : DataGeneralSummaryProviderNode, ISummaryEditorPageGeneralProviderNode
    {
        private NavigationGeneralProviderNode _button;

        BaseLib.Properties.IPropertyText ISummaryEditorPageGeneralProviderNode.Button { get { return _button; } }

        public SummaryEditorPageGeneralProviderNode()
        {
            // Runs after the DataGeneralSummaryProviderNode constructor, so the inherited labels
            // already exist when the button is added.
            InitInstance();
        }

        private void InitInstance()
        {
            // List nodes

            _button = new NavigationGeneralProviderNode();
        }
    }
}
