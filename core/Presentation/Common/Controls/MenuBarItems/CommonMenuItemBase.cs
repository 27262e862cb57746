/*
 * Base for menu items bound to an ICommonCommand. Assigning Command unregisters the item from the
 * old command and registers it with the new one. A click then runs the bound command in place of
 * the base click handling.
 */
using System;
using System.Windows.Forms;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Common.Controls.MenuBarItems.Interfaces;
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Controls;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems
{
	internal abstract class CommonMenuItemBase : MenuItemBase, ICommonMenuItemBase
	{
		public new ICommonCommand Command
		{
			// Reads null when the stored command is not an ICommonCommand, so Add, Remove and
			// Execute are all skipped.
			get { return base.Command as ICommonCommand; }
			set 
			{
				// Must run before base.Command is replaced, because it reads the old command.
				RemoveItemFromMonitorList();

				base.Command = value;

				AddItemToMonitorList();
			}
		}

		private void RemoveItemFromMonitorList()
		{
			if (Command != null)
			{
				Command.Remove(this);
			}
		}

		private void AddItemToMonitorList()
		{
			if (Command != null)
			{
				Command.Add(this);
			}
		}
		
		internal CommonMenuItemBase()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		}

		protected override void OnClick(EventArgs evArgs_)
		{
			if (Command == null)
			{
				base.OnClick(evArgs_);
			}
			else
			{
				Command.Execute();
			}
		}
	}
}
