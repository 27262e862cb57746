/*
 * Holds the editor data points for the consumption area; CommonDeviceDataManager creates it empty,
 * and each property stays null until assigned.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    public class CommonSectionConsumption
    {
        public IEditorDataPoint CurrentConsumptionValue { get; set; }
        public IEditorDataPoint LastCutOffDate { get; set; }
        public IEditorDataPoint LastCutOffValue { get; set; }
        public IEditorDataPoint CutOffDate { get; set; }
    }
}
