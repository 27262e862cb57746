/*
 * Holds the single device-name editor data point for the information area.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    public class CommonSectionInformation
    {
        public IEditorDataPoint DeviceName { get; set; }
    }
}
