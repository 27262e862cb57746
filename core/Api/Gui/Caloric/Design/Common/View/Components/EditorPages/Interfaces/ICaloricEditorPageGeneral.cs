/*
 * Extends the general editor page contract with a label editor that displays the device type.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.Interfaces
{
	public interface ICaloricEditorPageGeneral : IEditorPageGeneral
	{
		ILabelEditor  DeviceType		{ get; }
	}
}
