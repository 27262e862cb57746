using System.Windows.Forms;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Common.NewCommands
{
	/// <summary>
	/// Command für neues Devices
	/// </summary>
	public sealed class NewDeviceCommand : NewMdiChildCommandEx
	{
		#region Properties

		/// <summary>
		/// Device-Daten
		/// </summary>
		public DeviceDataItemsSet DeviceData { get; set; }

		/// <summary>
		/// Config-Daten
		/// </summary>
		public DeviceDataItemsSet ConfigData { get; set; }

		/// <summary>
		/// Optionale Daten für Objekt-"Erzeugung"
		/// Set wird vom Aufrufer gesetzt, Get erfolgt innerhalb des Plugins
		/// </summary>
		public DeviceCommandForwardData CmdForwardData { get; set; }

		#endregion

		#region Construction

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="owner_">Owner des neuen Forms</param>
		/// <param name="plugin_">Plugin</param>
		/// <param name="destinationState_">Fensterstatus der Ausgabe</param>
		public NewDeviceCommand(Form owner_, IPlugin plugin_, FormWindowState destinationState_ = FormWindowState.Normal)
			: base(ECommandId.DeviceNewDevice, EState.Visible | EState.Enable, destinationState_)
		{
			// The owner becomes the MDI parent. The plugin is also stored in Tag for handlers that
			// only see Tag.
			MdiParent = owner_;
			Plugin = plugin_;
			Tag = plugin_;
			// Device, config and forward data start empty, and the caller assigns them before the
			// command runs.
			DeviceData = null;
			ConfigData = null;
			CmdForwardData = null;
		}

		#endregion
		#region Public Methods

		public override string ToString()
		{
			// Identifies the command by plugin and MDI parent only. The data sets are not
			// included.
			string s = string.Format("Plugin={0}, {1}", 
				Plugin, MdiParent);
			return s;
		}
		#endregion
	}
}
