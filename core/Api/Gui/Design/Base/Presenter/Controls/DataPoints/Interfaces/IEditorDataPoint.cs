/*
 * A condition data point that can also be cleared.
 */
namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces
{
  public interface IEditorDataPoint : IConditionDataPoint, IUdfDataPoint, IBaseDataPoint
  {
    #region Methods

    void Clear();

    #endregion Methods
  }
}
