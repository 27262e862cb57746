/*
 * Holds the data points behind a module's general section as settable references with no logic of
 * their own; each is an editor data point except ErrorCodeCh, which uses the error-code data point
 * type.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Devices.Presenter.DataManagement
{
    public class ModuleSectionGeneral
    {
        public IEditorDataPoint FabricationNumber { get; set; }
        public IEditorDataPoint ArticelNum { get; set; }
        public IEditorDataPoint Leakage { get; set; }
        public IEditorDataPoint ChanLocation { get; set; }
        public IEditorDataPoint ErrorDateCh { get; set; }
        public IErrorCodeDataPoint ErrorCodeCh { get; set; }
    }
}
