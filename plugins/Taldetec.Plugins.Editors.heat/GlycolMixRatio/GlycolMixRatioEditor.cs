/*
 * Binds the GlycolMixRatioEditorControl popup to a popup-container editor through its generic base
 * class, and implements IEditorValueNotEditable. The constructor only sets a fixed Tag value.
 */
#region Using

using DevExpress.XtraEditors;
using Taldetec.Api.Gui.Editors;
using Taldetec.Data.DevExEditors;

#endregion

namespace Taldetec.Plugins.Editors.heat.GlycolMixRatio
{
	/// <summary>
	/// Summary description for GlycolMixRatioEditor.
	/// </summary>
	public class GlycolMixRatioEditor : PopupContainerEditEx<GlycolMixRatioEditor, GlycolMixRatioEditorControl, EditStyleDisableTextEditor>, IEditorValueNotEditable
	{
		public GlycolMixRatioEditor()
		{
			Tag = -222;
		}
	}
}
