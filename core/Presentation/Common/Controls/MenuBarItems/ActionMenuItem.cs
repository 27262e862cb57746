/*
 * Menu item with empty text and tooltip that, when menus merge, replaces the target item at index
 * 4.
 */
using System.Windows.Forms;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems
{
	internal class ActionMenuItem : CommonMenuItemBase
	{

		internal ActionMenuItem()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			Text = string.Empty;
			MergeAction = MergeAction.Replace;
			MergeIndex = 4;
			ToolTipText = string.Empty;
		}
	}
}
