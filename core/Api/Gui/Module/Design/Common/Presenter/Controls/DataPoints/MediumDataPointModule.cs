/*
 * Refreshes a data point's value from one of two monthly target extraction udf items, choosing a
 * channel-specific or channel-less lookup and falling back from one item to the other.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.module.Design.Common.Presenter.Controls.DataPoints
{
  public class MediumDataPointModule : VirtualDataPoint
  {
    public MediumDataPointModule(ILabelEditor editor_)
      : base(editor_)
    {
      this.InitInstance();
    }

    private void InitInstance()
    {
    }

    protected override void OnRefreshData()
    {
      base.OnRefreshData();
      DataItemValueBase udfObject = (DataItemValueBase) null;
      // With a positive UdfChannel, the channel lookup tries MonthlyTargetExtraction_3 first and
      // then _4. Otherwise the lookup uses -1 and tries _4 first and then _3, so the two branches
      // prefer opposite items.
      if (this.UdfChannel > 0)
      {
        udfObject = this.GetUdfObject(EDataItem.None, EDataItem.MonthlyTargetExtraction_3, this.UdfChannel);
        if (udfObject == null)
          udfObject = this.GetUdfObject(EDataItem.None, EDataItem.MonthlyTargetExtraction_4, this.UdfChannel);
      }
      else
      {
        udfObject = this.GetUdfObject(EDataItem.MonthlyTargetExtraction_4, -1);
        if (udfObject == null)
          udfObject = this.GetUdfObject(EDataItem.MonthlyTargetExtraction_3, -1);
      }
      // If neither item is found, Value stays as base.OnRefreshData left it.
      if (udfObject == null)
        return;
      this.Value = this.GetUdfValue(udfObject);
    }
  }
}
