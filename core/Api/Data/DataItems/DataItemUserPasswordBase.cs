/*
 * Integer-backed base for the device password item, rendered through UserPasswordConverter; it
 * adds only the translated name and description, while derived classes supply the id and the
 * behaviour.
 */
using Taldetec.Api.Data.Converters;

namespace Taldetec.Api.Data.DataItems {
  [System.ComponentModel.TypeConverter(typeof(UserPasswordConverter))]
  public abstract class DataItemUserPasswordBase : DataItemInteger {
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
    protected DataItemUserPasswordBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, isValid_, category_) {
    }
    #endregion \ sub methods \

    #region \ local constants and variables \
    /// <summary>
    /// The texts come from MultiLangBase&lt;ml&gt;.ml_string, which receives a numeric key together
    /// with the English wording.
    /// </summary>
    public override string TranslatedName { get { return MultiLang.MultiLangBase<ml>.ml_string(87, "Device password"); } }
    public override string Description { get { return MultiLang.MultiLangBase<ml>.ml_string(6022, "Defines the device password for authorisation on the metering device. 3 characters always have to be entered. The following characters are permitted: space, full stop, @, underscore, 0-9, A-Z."); } }
    #endregion \ local constants and variables \
  } // DataItemUserPasswordBase
}
