/*
 * Describes a meter-readings editor page that also takes part in range and specific help, and adds
 * two leakage label editors.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.module.Design.Common.View.Components.Interfaces
{
    /// <summary>
    /// The members it declares are getter-only, so implementers supply the editors and callers
    /// cannot replace them.
    /// </summary>
    public interface IModuleEditorPageMeterReadings : IEditorPageMeterReadings, IHelpPageRange, IHelpPageSpecific
    {
        ILabelEditor LeakageDate { get; }

        ILabelEditor LeakageDuration { get; }
    }
}
