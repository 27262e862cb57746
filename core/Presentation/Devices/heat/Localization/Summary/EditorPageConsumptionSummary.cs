/*
 * Gathers the consumption page labels into one object. Each field holds a node created together
 * with the summary and never replaced. Every property except FlowMaximumDate is an explicit
 * IEditorPageConsumptionSummary member, so code must hold the interface type to read it. Each
 * property returns the same node instance on every call.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class EditorPageConsumptionSummary : BaseProviderSummary, IEditorPageConsumptionSummary
    {
        /// <summary>
        /// Readonly field initializers run before the BaseProviderSummary constructor. All nodes
        /// therefore exist by the time any base code runs, and none can be reassigned afterwards.
        /// </summary>
        private readonly ILocalizationText _currentConsumptionValue = new CurrentConsumptionValueNode();
        ILocalizationText IEditorPageConsumptionSummary.CurrentConsumptionValue
        {
            get { return _currentConsumptionValue; }
        }


        private readonly ILocalizationText _lastCutOffDate = new LastCutOffDateNode();
        ILocalizationText IEditorPageConsumptionSummary.LastCutOffDate
        {
            get { return _lastCutOffDate; }
        }


        private readonly ILocalizationText _lastCutOffValue = new LastCutOffValueNode();
        ILocalizationText IEditorPageConsumptionSummary.LastCutOffValue
        {
            get { return _lastCutOffValue; }
        }


        /// <summary>
        /// CutOffDateNode yields the next due date text, which is kept apart from the previous
        /// cut-off held in _lastCutOffDate.
        /// </summary>
        private readonly ILocalizationText _cutOffDate = new CutOffDateNode();
        ILocalizationText IEditorPageConsumptionSummary.CutOffDate
        {
            get { return _cutOffDate; }
        }


        private readonly ILocalizationText _maxTemperatureTitle = new MaxTemperatureTitleNode();
        ILocalizationText IEditorPageConsumptionSummary.MaxTemperatureTitle
        {
            get { return _maxTemperatureTitle; }
        }

        private readonly ILocalizationText _flowGroupTitle = new FlowGroupTitleNode();
        ILocalizationText IEditorPageConsumptionSummary.FlowGroupTitle
        {
            get { return _flowGroupTitle; }
        }

        private readonly ILocalizationText _forward = new ForwardNode();
        ILocalizationText IEditorPageConsumptionSummary.Forward
        {
            get { return _forward; }
        }

        private readonly ILocalizationText _return = new ReturnNode();
        ILocalizationText IEditorPageConsumptionSummary.Return
        {
            get { return _return; }
        }

        private readonly ILocalizationText _maxTemperature = new MaxTemperatureNode();
        ILocalizationText IEditorPageConsumptionSummary.MaxTemperature
        {
            get { return _maxTemperature; }
        }

        private readonly ILocalizationText _maxTemperatureDate = new MaxTemperatureDateNode();
        ILocalizationText IEditorPageConsumptionSummary.MaxTemperatureDate
        {
            get { return _maxTemperatureDate; }
        }

        private readonly ILocalizationText _durationExceedance = new DurationExceedanceNode();
        ILocalizationText IEditorPageConsumptionSummary.DurationExceedance
        {
            get { return _durationExceedance; }
        }

        private readonly ILocalizationText _flowMaximum = new FlowMaximumNode();
        ILocalizationText IEditorPageConsumptionSummary.FlowMaximum
        {
            get { return _flowMaximum; }
        }

        private readonly ILocalizationText _flowMaximumDate = new FlowMaximumDateNode();
        /// <summary>
        /// Unlike its siblings, this property is public rather than an explicit interface member,
        /// so it is reachable through the class type as well. If the interface declares
        /// FlowMaximumDate, this public property satisfies it implicitly.
        /// </summary>
        public ILocalizationText FlowMaximumDate
        {
            get { return _flowMaximumDate; }
        }
    }
}
