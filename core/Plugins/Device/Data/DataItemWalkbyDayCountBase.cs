/*
 * Shares the behaviour of all walk-by day count items: integer values measured in day(s), a common
 * name and description, and a static factory that picks the concrete class from an id. Each item
 * ties itself in the UI to the WkbDayCountModification item. When that item reports a changed
 * value, ModifyDependentValues resets the count to its initial value and then calls SwapValues.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Data
{
  [CompareWith(EDataItem.TagOne, EDataItem.Interval)]
  public abstract class DataItemWalkbyDayCountBase :
    DataItemInteger,
    IMeasureUnitGet,
    IDataItemDependentValueGet
  {
    #region Constructor & Destructor

    protected DataItemWalkbyDayCountBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, valid_, category_)
    {
      // Subclass constructors run after this one and may add further UI states, such as turning
      // System off or Dynamic on.
      SetUIState(EUiState.Edit, true);
    }

    #endregion

    #region Properties
    string IMeasureUnitGet.MeasureUnit
    {
      get
      {
        return "day(s)";
      }
    }

    public override string TranslatedName
    {
      get { return "WalkbyDayCount"; }
    }

    public override string Description
    {
      get { return "Walkby Day Count"; }
    }

    #endregion

    #region Extensions

    /// <summary>
    /// Covers six ids, each mapped to its own subclass; any other id leaves the result null, which
    /// is what the caller receives.
    /// </summary>
    public static DataItemWalkbyDayCountBase CreateNewDataItem(EDataItem id_, DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
    {
      DataItemWalkbyDayCountBase dataItemWalkbyDayCount = null;

      switch (id_)
      {
        case EDataItem.WkbDayCount1:
          dataItemWalkbyDayCount = new DataItemWalkbyDayCount1IW(itemCollection_, value_, valid_, category_);
          break;
        case EDataItem.WkbDayCount2:
          dataItemWalkbyDayCount = new DataItemWalkbyDayCount2IW(itemCollection_, value_, valid_, category_);
          break;
        case EDataItem.WkbDayCount3:
          dataItemWalkbyDayCount = new DataItemWalkbyDayCount3IW(itemCollection_, value_, valid_, category_);
          break;
        case EDataItem.WkbDayCountIR:
          dataItemWalkbyDayCount = new DataItemWalkbyDayCountIR(itemCollection_, value_, valid_, category_);
          break;
        case EDataItem.WkbDayCountIW:
          dataItemWalkbyDayCount = new DataItemWalkbyDayCountIW(itemCollection_, value_, valid_, category_);
          break;
        case EDataItem.WkbDayCountR:
          dataItemWalkbyDayCount = new DataItemWalkbyDayCountR(itemCollection_, value_, valid_, category_);
          break;
      }

      return dataItemWalkbyDayCount;
    }

    #endregion

    #region IDataItemDependentValueGet

    public override void AddUiDependency()
    {
      base.AddUiDependency(EDataItem.WkbDayCountModification, Id);
    }

    public override void UpdateUiDependency(bool undoInProgress_ = false)
    {
      // The dependency is added at most once, and only when the item belongs to a collection; the
      // base overload then runs even when there is no collection, passing the Modified flag.
      if ((ItemCollection != null) && !ItemCollection.ContainsDependency(EDataItem.WkbDayCountModification, Id))
      {
        AddUiDependency();
      }

      UpdateUiDependency(Modified, undoInProgress_);
    }


    public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
    {
      if (diVal_ == null || !diVal_.Id.Equals(EDataItem.WkbDayCountModification))
      {
        return;
      }

      if (!diVal_.ValueDiffersFromLast)
      {
        return;
      }

      // The count already holds InitItemValue when SwapValues is called, because the reset happens
      // first.
      ItemValue = InitItemValue;

      SwapValues();
    }

    #endregion
  }
}
