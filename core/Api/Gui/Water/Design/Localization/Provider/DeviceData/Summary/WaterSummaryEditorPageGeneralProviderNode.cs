/*
 * Extends the general summary node with three text nodes: navigation button, article number and
 * leakage. Whatever the base DataGeneralSummaryProviderNode sets up is created by its constructor
 * before this InitInstance runs. Each node is created once and returned as the same instance on
 * every read. The three properties are explicit interface members, so they are only reachable
 * through an IWaterSummaryEditorPageGeneralProviderNode reference, not through the class type.
 */
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes;
using Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary
{
	public sealed class WaterSummaryEditorPageGeneralProviderNode : DataGeneralSummaryProviderNode, IWaterSummaryEditorPageGeneralProviderNode
	{
		private NavigationMeterReadingsValuesProviderNode _button;
		private ArticleNumberNode                         _articleNumber;
		private LeakageNode                               _leakage;

		public WaterSummaryEditorPageGeneralProviderNode()
		{
			InitInstance();
		}

		/// <summary>
		/// Runs after the base constructor; none of the three fields is assigned anywhere else.
		/// </summary>
		private void InitInstance()
		{
			_button        = new NavigationMeterReadingsValuesProviderNode();
			_articleNumber = new ArticleNumberNode();
            _leakage       = new LeakageNode();
		}

		#region Implementation of IWaterSummaryEditorPageGeneralProviderNode

		/// <summary>
		/// Each getter returns the stored node as IPropertyText, so callers only see its text
		/// interface.
		/// </summary>
		Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText IWaterSummaryEditorPageGeneralProviderNode.Button
		{
			get
			{
				return _button;
			}
		}

		Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText IWaterSummaryEditorPageGeneralProviderNode.ArticleNumber
		{
			get
			{
				return _articleNumber;
			}
		}
        Taldetec.Api.Gui.Localization.BaseLib.Properties.IPropertyText IWaterSummaryEditorPageGeneralProviderNode.Leakage
		{
			get
			{
				return _leakage;
			}
		}
		#endregion
	}
}
