/*
 * Menu item for writing changed parameters, with F4 as its shortcut and the configure-device
 * image. Its text and tooltip come from ml.ml_string ids 113 and 112.
 */
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Common.Interfaces.Properties;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems
{
	internal class ParamDeviceMenuItem : CommonMenuItemBase, IPropertyToolTipText
	{
		internal ParamDeviceMenuItem()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			Text				= ml.ml_string(113, @"&Parameterise device");
			ToolTipText			= ml.ml_string(112, @"Write changed parameters.");

			ShortcutKeys		= Keys.F4;
			Image				= Properties.Resources.ActionConfigureDevice;
		}

		#region IPropertyToolTipText
		/// <summary>
		/// Lets callers that hold only IPropertyToolTipText change the tooltip.
		/// </summary>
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
