/*
 * A data point that takes DataPointCondition objects, each added with a ConditionDataPoint.Concat
 * value, and reports through ConditionValid whether its conditions hold.
 */
using Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces
{
  public interface IConditionDataPoint : IUdfDataPoint, IBaseDataPoint
  {
    #region Property

    bool ConditionValid { get; }

    #endregion Property

    #region Methods

    void AddCondition(DataPointCondition condition_, ConditionDataPoint.Concat set_);

    #endregion Methods
  }
}
