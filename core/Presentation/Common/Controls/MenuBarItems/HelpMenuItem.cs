/*
 * General help menu item. Its text comes from ml.ml_string with id 115, and its tooltip starts as
 * a copy of that text.
 */
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Common.Interfaces.Properties;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems
{
	internal class HelpMenuItem : CommonMenuItemBase, IPropertyToolTipText
	{
		internal HelpMenuItem()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			Text = ml.ml_string(115, @"Opens online help");
			ToolTipText = Text;
			ShortcutKeys = Keys.None;
			// With no image, the ImageAndText display style set by the base shows only text.
			Image = null;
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
