using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.heat.EditorPages.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> of the editor page for meter readings.
    /// </summary>
    public interface IEditorPageMeterReadings
        // Base interface
        : IBaseEditorPage
    {
        /// <summary>
        /// Gets the label control for the current consumption value.
        /// </summary>
        ICommonLabelEditor CurrentConsumptionValue { get; }

        /// <summary>
        /// Gets the label control for the last cut off date.
        /// </summary>
        ICommonLabelEditor LastCutOffDate { get; }

        /// <summary>
        /// Gets the label control for the last cut off value.
        /// </summary>
        ICommonLabelEditor LastCutOffValue { get; }

        /// <summary>
        /// Gets the label control for the cut off date.
        /// </summary>
        ICommonLabelEditor CutOffDate { get; }

        /// <summary>
        /// Gets the title control of forward group.
        /// </summary>
        ICommonTitleEditor ForwardGroupTitle { get; }

        /// <summary>
        /// Gets the label control for the forward max temperature.
        /// </summary>
        ICommonLabelEditor ForwardMaxTemperature { get; }

        /// <summary>
        /// Gets the label control for the forward max temperature date.
        /// </summary>
        ICommonLabelEditor ForwardMaxTemperatureDate { get; }

        /// <summary>
        /// Gets the label control for the forward duration exceedance.
        /// </summary>
        ICommonLabelEditor ForwardDurationExceedance { get; }

        /// <summary>
        /// Gets the title control of return group.
        /// </summary>
        ICommonTitleEditor ReturnGroupTitle { get; }

        /// <summary>
        /// Gets the label control for the return max temperature.
        /// </summary>
        ICommonLabelEditor ReturnMaxTemperature { get; }

        /// <summary>
        /// Gets the label control for the return max temperature date.
        /// </summary>
        ICommonLabelEditor ReturnMaxTemperatureDate { get; }

        /// <summary>
        /// Gets the label control for the return duration exceedance.
        /// </summary>
        ICommonLabelEditor ReturnDurationExceedance { get; }

        /// <summary>
        /// Gets the title control of flow group.
        /// </summary>
        ICommonTitleEditor FlowGroupTitle { get; }

        /// <summary>
        /// Gets the label control for the flow maximum.
        /// </summary>
        ICommonLabelEditor FlowMaximum { get; }

        /// <summary>
        /// Gets the label control for the flow maximum date.
        /// </summary>
        ICommonLabelEditor FlowMaximumDate { get; }

        /// <summary>
        /// Gets the label control for the flow maximum duration exceedance.
        /// </summary>
        ICommonLabelEditor FlowDurationExceedance { get; }
    }
}
