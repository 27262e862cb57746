/*
 * Supplies localized texts for the module's General summary page by extending the general summary
 * node with button, device title, article number, leakage, channel serial number and channel
 * location nodes. Button and Leakage are reachable only through the module interface. The other
 * four are public properties with private setters, assigned once in InitInstance. Every node is
 * created in the constructor, so none of the getters returns null after construction.
 */
namespace Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary
{
    public sealed class ModuleSummaryEditorPageGeneralProviderNode : Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.DataGeneralSummaryProviderNode, Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleSummaryEditorPageGeneralProviderNode, Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces.IDataGeneralSummaryProviderNode
    {
        private Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes.NavigationMeterReadingsValuesProviderNode _button;
        private Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.LeakageNode _leakage;

        Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleSummaryEditorPageGeneralProviderNode.Button
        {
            get
            {
                return _button;
            }
        }

        /// <summary>
        /// Typed as IPropertyText, so callers see only the text while InitInstance stores concrete
        /// node types.
        /// </summary>
        public Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText DeviceTitle { get; private set; }
        public Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText ArticleNumber { get; private set; }

        Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces.IModuleSummaryEditorPageGeneralProviderNode.Leakage
        {
            get
            {
                return _leakage;
            }
        }

        public Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText ChannelSerialNumber { get; private set; }
        public Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText ChannelLocation { get; private set; }

        public ModuleSummaryEditorPageGeneralProviderNode()
        {
            InitInstance();
        }

        /// <summary>
        /// Runs after the base DataGeneralSummaryProviderNode constructor has finished. The order
        /// of the assignments below has no effect, since none reads another.
        /// </summary>
        private void InitInstance()
        {
            _button = new Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes.NavigationMeterReadingsValuesProviderNode();
            ArticleNumber = new Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.ArticleNumberNode();
            _leakage = new Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.LeakageNode();
            DeviceTitle = new Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.DataForModuleMeterTitleNode();
            ChannelSerialNumber = new Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.SerialNumberProviderNode();
            ChannelLocation = new Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.LocationProviderNode();
        }
    }
}
