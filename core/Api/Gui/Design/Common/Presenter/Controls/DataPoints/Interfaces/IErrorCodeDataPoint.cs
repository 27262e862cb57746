/*
 * An editor data point that holds an error status text and raises ShowErrorStatus, an event with
 * plain EventArgs.
 */
using System;

using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.DataPoints.Interfaces
{
  public interface IErrorCodeDataPoint : IEditorDataPoint
  {
    #region Event

    event EventHandler<EventArgs> ShowErrorStatus;

    #endregion Event

    #region Property

    string ErrorStatus { get; }

    #endregion Property
  }
}
