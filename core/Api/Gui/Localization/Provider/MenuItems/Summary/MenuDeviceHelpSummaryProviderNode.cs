/*
 * Groups four help menu text nodes behind IMenuDeviceHelpSummaryProviderNode, each returned as
 * IPropertyToolText. The constructor creates all four through InitInstance, so every getter
 * returns the same non-null instance for the life of the object.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

using Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary
{
	public sealed class MenuDeviceHelpSummaryProviderNode : Interfaces.IMenuDeviceHelpSummaryProviderNode
	{

		#region Private Members
		private MenuHelpProviderNode _help;
		private MenuHelpContentDeviceProviderNode _helpContentDevice;
		private MenuHelpIndexDeviceProviderNode _helpIndexDevice;
		private MenuHelpSearchDeviceProviderNode _helpSearchDevice;
		#endregion

		#region public members
		/// <summary>
		/// Explicit implementation: this getter and the others below are visible only through the
		/// interface type.
		/// </summary>
		IPropertyToolText Interfaces.IMenuDeviceHelpSummaryProviderNode.Help
		{
			get { return this._help; }
		}
		IPropertyToolText Interfaces.IMenuDeviceHelpSummaryProviderNode.HelpContentDevice
		{
			get { return this._helpContentDevice; }
		}
		IPropertyToolText Interfaces.IMenuDeviceHelpSummaryProviderNode.HelpIndexDevice
		{
			get { return this._helpIndexDevice; }
		}
		IPropertyToolText Interfaces.IMenuDeviceHelpSummaryProviderNode.HelpSearchDevice
		{
			get { return this._helpSearchDevice; }
		}
		#endregion

		#region constructor and destructor
		public MenuDeviceHelpSummaryProviderNode()
		{
			this.InitInstance();
		}
		#endregion

		#region private methods
		/// <summary>
		/// The only place these fields are written; each call of the constructor builds a fresh set
		/// of nodes.
		/// </summary>
		private void InitInstance()
		{
			this._help = new MenuHelpProviderNode();
			this._helpContentDevice = new MenuHelpContentDeviceProviderNode();
			this._helpIndexDevice = new MenuHelpIndexDeviceProviderNode();
			this._helpSearchDevice = new MenuHelpSearchDeviceProviderNode();
		}
		#endregion
	}
}
