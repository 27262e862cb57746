#region Using

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Taldetec.Data.DevExEditors;

#endregion

namespace Taldetec.Plugins.Editors.heat.UserPassword
{
	/// <summary>
	///   Summary description for UserPasswordEditor.
	/// </summary>
	public class UserPasswordEditor :
			PopupContainerEditEx<UserPasswordEditor, UserPasswordEditorControl, EditStyleDisableTextEditor>
	{
	}
}
