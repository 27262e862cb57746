/*
 * A read-only view of one shown value: title, value and unit as strings, plus an editor status.
 */
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces
{
  public interface IBaseDataPoint
  {
    #region Property

    string Title { get; }
    string Value { get; }
    string Unit { get; }

    EditorStateValues Status { get; }

    #endregion Property
  }
}
