/*
 * Builds the caloric device's tool strip from the common device tool strip and adds one extra
 * multi-configuring button. The button is created in AddCustomButtons, placed right after the
 * existing configuring button, and exposed through ButtonMultiConfiguring for the
 * ICaloricToolStrip interface.
 */
#region Using Directives

using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Api.Common;
using Taldetec.Api.Gui.Design.Base.Common;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Gui.Common;

using System.Windows.Forms;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton;
using Taldetec.Api.Gui.Design.Base.View.Container.ToolStripBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;

#endregion

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.ToolStrip
{
	/// <summary/>
	public class CaloricToolStrip : DeviceViewToolStrip, ICaloricToolStrip
	{
		/// <summary>
		/// Assigned only in AddCustomButtons, so ButtonMultiConfiguring returns null until that
		/// method has run.
		/// </summary>
		private MultiConfiguringButton _buttonMultiConfiguring;
		/// <summary/>
		public IToolStripButtonBase ButtonMultiConfiguring { get { return _buttonMultiConfiguring; } }

		/// <summary/>
		public CaloricToolStrip(IOemDesign oemDesign_, DeviceComponent plugin_)
			: base(oemDesign_, plugin_)
		{
		}

		#region Implementation of DeviceToolStrip

		/// <summary/>
		protected override void AddCustomButtons()
		{
			_buttonMultiConfiguring = new MultiConfiguringButton(Design, MergeAction.Insert, 9);
			// ButtonConfiguring must already exist here, and the cast throws InvalidCastException
			// if its object is not a WinForms ToolStripItem.
			InsertAfter((ToolStripItem)ButtonConfiguring, _buttonMultiConfiguring);
		}
		#endregion
	}
}
