/*
 * Base for toolbar buttons bound to an ICommonCommand, working like the common menu item base.
 * Assigning Command moves the button's registration from the old command to the new one, and a
 * click runs the command in place of the base click handling. Buttons show only their image and
 * expose their tooltip through IPropertyToolTipText.
 */
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Common.Controls.MenuBarItems.Interfaces;
using Taldetec.Presentation.Common.Controls.ToolBarItems.Interfaces;
using Taldetec.Presentation.Common.Interfaces.Properties;
using Taldetec.Presentation.Controls;
using System;
using System.Windows.Forms;

namespace Taldetec.Presentation.Common.Controls.ToolBarItems
{
	internal abstract class CommonToolStripButtonBase : ToolStripButtonBase, ICommonToolStripButtonBase, IPropertyToolTipText
	{
		public new ICommonCommand Command
		{
			get { return base.Command as ICommonCommand; }
			set 
			{
				// Has to run first, while Command still returns the old command.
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

		internal CommonToolStripButtonBase()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			DisplayStyle = ToolStripItemDisplayStyle.Image;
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
