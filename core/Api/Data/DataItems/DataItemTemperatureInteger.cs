/*
 * Integer data item measured in degrees Celsius; the unit is reachable only by casting to
 * IMeasureUnitGet, because the interface is implemented explicitly.
 */
using System;

using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.DataItems {
  [Serializable]
  public abstract class DataItemTemperatureInteger : DataItemInteger, IMeasureUnitGet {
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
    protected DataItemTemperatureInteger(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
      : base(itemCollection_, id_, value_, isValid_, category_) {
    }
    #endregion \ sub methods \

    #region \ local constants and variables \

    /// <summary>
    /// A fixed unit, independent of the stored value.
    /// </summary>
    string IMeasureUnitGet.MeasureUnit { get { return "°C"; } }
    #endregion \ local constants and variables \
  } // DataItemTemperatureInteger
}
