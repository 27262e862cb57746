/*
 * Integer-backed base for the device name and password item, rendered through UserConverter. It
 * supplies translated name and description texts, and a flag that derived classes may set to keep
 * the item read-only in the editor.
 */
using Taldetec.Api.Data.Converters;

namespace Taldetec.Api.Data.DataItems {
  [System.ComponentModel.TypeConverter(typeof(UserConverter))]
  public abstract class DataItemUserIdBase : DataItemInteger {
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
    protected DataItemUserIdBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, isValid_, category_) {
      // Editable in the editor by default; only derived classes can change this, through the
      // protected setter.
      ReadOnlyInEditor = false;
    }
    #endregion \ sub methods \

    #region \ local constants and variables \
    public bool ReadOnlyInEditor { get; protected set; }
    /// <summary>
    /// Both texts come from MultiLangBase&lt;ml&gt;.ml_string, which receives a numeric key
    /// together with the English wording.
    /// </summary>
    public override string TranslatedName { get { return MultiLang.MultiLangBase<ml>.ml_string(562, "Devicename / -password"); } }

    public override string Description { get { return MultiLang.MultiLangBase<ml>.ml_string(495, "Defines device name and device password for authorisation on the meter.{99}Exactly three characters have to be entered in each editor field.{99}The following characters are allowed: space, point, @, underscore, 0-9, A-Z."); } }
    #endregion \ local constants and variables \
  } // DataItemUserIdBase
}
