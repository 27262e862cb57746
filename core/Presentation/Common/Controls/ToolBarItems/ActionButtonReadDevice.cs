/*
 * Toolbar button for device readout that, when tool strips merge, replaces the target item at
 * index 7. It shares its image and strings with the readout menu item.
 */
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;

namespace Taldetec.Presentation.Common.Controls.ToolBarItems
{
	internal class ActionButtonReadDevice : CommonToolStripButtonBase
	{
		internal ActionButtonReadDevice()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			Image = Properties.Resources.ActionReadDeviceData;
			MergeAction = MergeAction.Replace;
			MergeIndex = 7;
			Text = ml.ml_string(75, @"&Readout...");
			ToolTipText = ml.ml_string(72, @"Readout device data");
		}
	}
}
