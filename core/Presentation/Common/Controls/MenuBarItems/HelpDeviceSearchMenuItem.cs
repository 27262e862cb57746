/*
 * Help menu item that works like the device content item: any "@1" in assigned text becomes the
 * OemDataName of the component passed in. It has no shortcut and is inserted at merge index 4.
 */
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Common.Interfaces.Properties;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems
{
	internal class HelpDeviceSearchMenuItem : CommonMenuItemBase, IPropertyToolTipText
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

				if (base.Text.Contains(@"@1"))
				{
					string help_name_from_plugin_ = _plugin.OemDataName;

                    // Replace swaps every occurrence, so "Search @1" with OemDataName "Abc"
                    // becomes "Search Abc".
                    base.Text = base.Text.Replace(@"@1", help_name_from_plugin_);
				}
			}
		}
		#endregion

		#region Data Members
		private readonly DeviceComponent _plugin;
		#endregion
		
		#region Constructor
		internal HelpDeviceSearchMenuItem(DeviceComponent plugin_)
		{
            // Assigned before InitInstance so that any later "@1" text finds the component.
            _plugin = plugin_;

			InitInstance();
		}

		private void InitInstance()
		{
			Text				= string.Empty;
            ToolTipText			= ml.ml_string(1144, @"Opens device online help for search of any term.");

            ShortcutKeys		= Keys.None;
			MergeAction			= MergeAction.Insert;
			MergeIndex			= 4;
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
