/*
 * Hidden, writable password item with id UserPassW that creates new instances from writable
 * creation parameters and follows the user ID item it depends on. AddUiDependency links UserIdW to
 * this item. When the user ID changes, ModifyDependentValues copies its change flag here, so
 * HasChangedValue reports true as well. A change to the password itself triggers
 * UpdateUiDependency.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.DataItems {
  [Serializable]
  [Browsable(false)]
  public class DataItemUserPasswordIW : DataItemUserPasswordBase, IDataCreator, IDataItemDependentValueGet {
    #region \ includes \
    #endregion \ includes \

    #region \ class classResults \
    #endregion \ class classResults \

    #region \ enum enumResults\
    #endregion \ enum enumResults\

    #region \ class classArguments \
    #endregion \ class classArguments \

    #region \ class classVariables \
    #endregion \ class classVariables \

    #region \ sub inits \
    #endregion \ sub inits \

    #region \ sub methods \
    private DataItemUserPasswordIW() : this(null, 0, false, null) { }

    /// <summary>
    /// Hidden in the UI as well as from property browsing.
    /// </summary>
    public DataItemUserPasswordIW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
      : base(itemCollection_, EDataItem.UserPassW, value_, valid_, category_) {
      // make it not visible
      SetUIState(EUiState.Visible, false);
    }

    #region interfce IDataCreator members
    /// <summary>
    /// Mirrors DataItemUserIdR: returns null for read-only parameters and when the string value
    /// cannot be converted; otherwise the new item belongs to this item's collection.
    /// </summary>
    public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_) {
      if (dataParams_.ReadOnly) {
        return null;
      }

      DataItem item = null;

      DbString dbStr = dataParams_.ValueAsString;
      var val = ConvertFromString(dbStr);
      if (val != null) {
        item = new DataItemUserPasswordIW(ItemCollection, (int)val, dataParams_.Valid, dataParams_.Category);
      }

      return item;
    }
    #endregion interfce IDataCreator members

    public override void AddUiDependency() {
      // add this dependency: userId -> userPW
      AddUiDependency(EDataItem.UserIdW, Id);
    }
    #endregion \ sub methods \

    #region \ local constants and variables \
    /// <summary>
    /// Only the setter is replaced; the getter stays DataItemInteger's. The old value is read
    /// before calling the base setter, so the dependency update fires only on a real change:
    /// setting 123 over 123 triggers nothing.
    /// </summary>
    public override object Value {
      set {
        int oldVal = ItemValue;
        base.Value = value;

        if (oldVal != ItemValue) {
          UpdateUiDependency(false);
        }
      }
    }

    /// <summary>
    /// A changed user ID counts as a change of this item even when the password value itself is
    /// unchanged.
    /// </summary>
    public override bool HasChangedValue {
      get {
        if (_userIdHasChangedValue) {
          return true;
        }
        return base.HasChangedValue;
      }
    }

    private bool _userIdHasChangedValue = false;

    /// <summary>
    /// Ignores null, items that are not DataItemUserIdBase, and user ID items other than UserIdW.
    /// Each accepted call overwrites the flag, so it returns to false once the user ID reports no
    /// change.
    /// </summary>
    public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_) {
      if (diVal_ == null) {
        return;
      }

      var diVal = diVal_ as DataItemUserIdBase;

      if (diVal == null || !diVal_.Id.Equals(EDataItem.UserIdW)) {
        return;
      }

      _userIdHasChangedValue = diVal.HasChangedValue;
    }
    #endregion \ local constants and variables \
  } // DataItemUserPasswordIW
}
