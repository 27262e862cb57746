/*
 * Joins the action summary and the help summary into one IMenuDeviceSummaryProviderNode. Building
 * this object builds both child summaries, and through them all eleven menu text nodes, in one
 * step.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

using Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary
{
	public sealed class MenuDeviceSummaryProviderNode : Interfaces.IMenuDeviceSummaryProviderNode
	{

		#region Private Members
		private MenuDeviceActionSummaryProviderNode _menuAction;
		private MenuDeviceHelpSummaryProviderNode _menuHelp;
		#endregion

		#region public members
		/// <summary>
		/// Both getters are explicit interface members and return the child summaries typed as
		/// their interfaces.
		/// </summary>
		Interfaces.IMenuDeviceActionSummaryProviderNode Interfaces.IMenuDeviceSummaryProviderNode.MenuAction
		{
			get { return this._menuAction; }
		}
		Interfaces.IMenuDeviceHelpSummaryProviderNode Interfaces.IMenuDeviceSummaryProviderNode.MenuHelp
		{
			get { return this._menuHelp; }
		}
		#endregion

		#region constructor and destructor
		public MenuDeviceSummaryProviderNode()
		{
			this.InitInstance();
		}
		#endregion

		#region private methods
		/// <summary>
		/// The action summary is created before the help summary; neither depends on the other, so
		/// the order has no effect.
		/// </summary>
		private void InitInstance()
		{
			this._menuAction = new MenuDeviceActionSummaryProviderNode();
			this._menuHelp = new MenuDeviceHelpSummaryProviderNode();
		}
		#endregion
	}
}
