using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;

namespace Taldetec.Presentation.Common.Controls.ToolBarItems
{
	/// <summary>
	/// Tool bar button that writes the changed parameters to the device; merged into the main tool
	/// bar, it takes the place of the main parameterise button (8).
	/// </summary>
	internal class ActionButtonParamDevice : CommonToolStripButtonBase
	{
		internal ActionButtonParamDevice()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			Image = Properties.Resources.ActionConfigureDevice;
			MergeAction = MergeAction.Replace;
			MergeIndex = 8;
			Text = ml.ml_string(113, @"&Parameterise device");
			ToolTipText = ml.ml_string(112, @"Write changed parameters.");
		}
	}
}
