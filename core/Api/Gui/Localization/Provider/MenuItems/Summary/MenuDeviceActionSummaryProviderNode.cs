/*
 * Groups seven menu action text nodes behind IMenuDeviceActionSummaryProviderNode, with one getter
 * per node that returns it typed as IPropertyToolText. The constructor runs InitInstance, which
 * creates every node once. After that the getters hand back the same instances for the object's
 * whole life and never return null. The node types come from the MenuItems.Nodes namespace; this
 * class only builds them and hands them out.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;

using Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary
{
	public sealed class MenuDeviceActionSummaryProviderNode : Interfaces.IMenuDeviceActionSummaryProviderNode
	{

		#region Private Members
		/// <summary>
		/// Only InitInstance assigns these fields, so each summary object owns its own node
		/// instances and no two summaries share one.
		/// </summary>
		private MenuActionProviderNode _action;
		private MenuActionReadDeviceProviderNode _readDevice;
		private MenuActionSingleConfigureDeviceProviderNode _singleConfigureDevice;
		private MenuActionMultiConfigureDeviceProviderNode _multiConfigureDevice;
		private MenuActionClearErrorsProviderNode _clearErrors;
		private MenuActionSetToDefaultProviderNode _setToDefault;
		private MenuActionSendRadioTelegramsProviderNode _sendRadioTelegrams;
		#endregion

		#region public members
		/// <summary>
		/// The getters are explicit interface implementations, so callers reach them only through
		/// an IMenuDeviceActionSummaryProviderNode reference, not through a variable of this class
		/// type.
		/// </summary>
		IPropertyToolText Interfaces.IMenuDeviceActionSummaryProviderNode.Action
		{
			get { return this._action; }
		}
		IPropertyToolText Interfaces.IMenuDeviceActionSummaryProviderNode.ReadDevice
		{
			get { return this._readDevice; }
		}
		IPropertyToolText Interfaces.IMenuDeviceActionSummaryProviderNode.SingleConfigureDevice
		{
			get { return this._singleConfigureDevice; }
		}
		IPropertyToolText Interfaces.IMenuDeviceActionSummaryProviderNode.MultiConfigureDevice
		{
			get { return this._multiConfigureDevice; }
		}
		IPropertyToolText Interfaces.IMenuDeviceActionSummaryProviderNode.ClearErrors
		{
			get { return this._clearErrors; }
		}
		IPropertyToolText Interfaces.IMenuDeviceActionSummaryProviderNode.SetToDefault
		{
			get { return this._setToDefault; }
		}
		IPropertyToolText Interfaces.IMenuDeviceActionSummaryProviderNode.SendRadioTelegrams
		{
			get { return this._sendRadioTelegrams; }
		}
		#endregion

		#region constructor and destructor
		public MenuDeviceActionSummaryProviderNode()
		{
			this.InitInstance();
		}
		#endregion

		#region private methods
		/// <summary>
		/// Runs once from the constructor, before any getter can be read. A new node needs a field,
		/// an assignment here and a getter; if the assignment is left out, the getter returns null.
		/// </summary>
		private void InitInstance()
		{
			this._action = new MenuActionProviderNode();
			this._readDevice = new MenuActionReadDeviceProviderNode();
			this._singleConfigureDevice = new MenuActionSingleConfigureDeviceProviderNode();
			this._multiConfigureDevice = new MenuActionMultiConfigureDeviceProviderNode();
			this._clearErrors = new MenuActionClearErrorsProviderNode();
			this._setToDefault = new MenuActionSetToDefaultProviderNode();
			this._sendRadioTelegrams = new MenuActionSendRadioTelegramsProviderNode();
		}
		#endregion
	}
}
