/*
 * Menu item for reading out device data, with F3 as its shortcut and the read-device image. Its
 * text and tooltip use ml.ml_string ids 75 and 72, the same ids as the toolbar readout button.
 */
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Common.Interfaces.Properties;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems
{
	internal class ReadDeviceMenuItem : CommonMenuItemBase, IPropertyToolTipText
	{
		internal ReadDeviceMenuItem()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			Text			= ml.ml_string(75, @"&Readout...");
			ToolTipText		= ml.ml_string(72, @"Readout device data");

            ShortcutKeys	= Keys.F3;
			Image			= Properties.Resources.ActionReadDeviceData;
		}

		#region IPropertyToolTipText
		string IPropertyToolTipText.ToolTipText
		{
			get
			{
				return ToolTipText;
			}
			set
			{
				ToolTipText = value;
			}
		}
		#endregion
	}
}
