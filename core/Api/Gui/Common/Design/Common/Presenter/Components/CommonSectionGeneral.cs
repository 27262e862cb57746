/*
 * Holds the editor data points for the general device area. CommonDeviceDataManager subscribes to
 * SerialNumber and ErrorCode without null checks, so both must be set before its InitInstance
 * binds events.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Common.Presenter.Components
{
    public class CommonSectionGeneral
    {
        public IEditorDataPoint SerialNumber { get; set; }
        public IEditorDataPoint DeviceType { get; set; }
        public IEditorDataPoint InstallationLocation { get; set; }
        public IEditorDataPoint SoftwareVersion { get; set; }
        public IEditorDataPoint Medium { get; set; }
        public IEditorDataPoint InstallationDate { get; set; }
        public IEditorDataPoint BatteryRestTime { get; set; }
        public IEditorDataPoint DeviceDate { get; set; }
        public IEditorDataPoint ErrorDate { get; set; }
        public IErrorCodeDataPoint ErrorCode { get; set; }
    }
}
