/*
 * Holds the radio area's editor data points; the data manager watches RFMode and RFSystem and
 * treats a nonzero RFMode as radio settings present.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    public class CommonSectionRadio
    {
        public IEditorDataPoint RFMode { get; set; }
        public IEditorDataPoint RFSystem { get; set; }
        public IEditorDataPoint WalkByTypeOfRead { get; set; }
        public IEditorDataPoint WalkByDelayDays { get; set; }
        public IEditorDataPoint WalkByHours { get; set; }
        public IEditorDataPoint WalkByNoTransmission { get; set; }
    }
}
