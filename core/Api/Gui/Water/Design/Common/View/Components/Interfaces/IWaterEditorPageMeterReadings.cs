/*
 * Extends the shared meter-readings page contract for water devices with read-only label editors
 * for a reverse meter reading, the flow maximum and its date, the flow duration exceedance, and
 * the leakage date and duration, alongside the usual page, panel, visibility, enabled and help
 * page contracts.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces
{
    public interface IWaterEditorPageMeterReadings : IEditorPageMeterReadings, IEditorPageBase, IPanelBase, IPropertyVisible, IPropertyEnabled, IHelpPageRange, IHelpPageSpecific
    {
        #region EDITOR_PROPERTIES

        #region TECHDOKU

        ILabelEditor CurrentMeterReadingReverseValue { get; }

        #endregion TECHDOKU

        ILabelEditor FlowMaximum { get; }
        ILabelEditor FlowMaximumDate { get; }
        ILabelEditor FlowDurationExceedance { get; }
        ILabelEditor LeakageDate { get; }
        ILabelEditor LeakageDuration { get; }

        #endregion EDITOR_PROPERTIES
    }
}
