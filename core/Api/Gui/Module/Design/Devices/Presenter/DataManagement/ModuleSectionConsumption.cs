/*
 * Holds two editor data points, for leakage duration and leakage date. Both are settable and start
 * as null.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.module.Design.Devices.Presenter.DataManagement
{
  public class ModuleSectionConsumption
  {
    public IEditorDataPoint LeakageDuration { get; set; }

    public IEditorDataPoint LeakageDate { get; set; }
  }
}
