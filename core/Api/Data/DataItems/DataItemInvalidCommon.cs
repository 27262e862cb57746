/*
 * Base for error placeholder items: stores a string value, forces the item invalid and read-only,
 * shows its raw Name untranslated, and returns a fixed English description.
 */
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.DataItems {
  public class DataItemInvalidCommon : DataItemString {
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
    /// <summary>
    /// isValid is passed as false to the base in every case; callers cannot choose it.
    /// </summary>
    public DataItemInvalidCommon(DataItemCollection itemCollection_, EDataItem id_, string value_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, false, category_) {
      // The read-only UI state is set after the base constructor has run, on every instance.
      SetUIState(EUiState.ReadOnly, true);
    }
    #endregion \ sub methods \

    #region \ local constants and variables \

    /// <summary>
    /// Name is returned as stored, with no translation lookup.
    /// </summary>
    public override string TranslatedName { get { return Name; } }
    public override string Description { get { return "By creating data item error happens"; } }
    #endregion \ local constants and variables \
  } // DataItemInvalidCommon
}
