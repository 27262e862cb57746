/*
 * An editor data point that can be told its validation failed.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces
{
  public interface IStatisticDataPoint : IEditorDataPoint
  {
    void ValidationFailed();
  }
}
