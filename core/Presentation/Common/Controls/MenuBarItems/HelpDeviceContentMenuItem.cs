/*
 * Help menu item that can name the device component it was built with: any "@1" in assigned text
 * is replaced by that component's OemDataName. It has Alt+F1 as its shortcut and is inserted at
 * merge index 3.
 */
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Common.Interfaces.Properties;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems
{
	internal class HelpDeviceContentMenuItem : CommonMenuItemBase, IPropertyToolTipText
	{
		#region Public Properties
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;

				// Replace swaps every occurrence, so "Help @1" with OemDataName "Abc" becomes
				// "Help Abc".
				if (base.Text.Contains(@"@1"))
				{
					string help_name_from_plugin_ = _plugin.OemDataName;

                    base.Text = base.Text.Replace(@"@1", help_name_from_plugin_);
				}
			}
		}
		#endregion

		#region Data Members
		private readonly DeviceComponent _plugin;
		#endregion
		
		#region Constructor
		internal HelpDeviceContentMenuItem(DeviceComponent plugin_)
		{
			// Set before InitInstance so the Text setter can read it; with the empty text set
			// there, the setter does not read it.
			_plugin			= plugin_;

			InitInstance();
		}

		private void InitInstance()
		{
			Text				= string.Empty;				
			ToolTipText			= ml.ml_string(1099, @"Opens device online help and  table of contents.");

            ShortcutKeys		= Keys.F1 | Keys.Alt;
			MergeAction			= MergeAction.Insert;
			MergeIndex			= 3;
		}
		#endregion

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
