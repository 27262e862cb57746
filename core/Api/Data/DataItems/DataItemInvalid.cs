/*
 * Represents a data item that could not be created. It holds the given text as a string value
 * under the id InvalidUdf, and its base makes it invalid and read-only in the UI.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.DataItems {
  [Serializable]
  [ReadOnly(true)]
  public class DataItemInvalid : DataItemInvalidCommon {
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
    /// The id is fixed to InvalidUdf; only the collection, the text and the category vary.
    /// </summary>
    public DataItemInvalid(DataItemCollection itemCollection_, string value_, DataItemCategory category_)
        : base(itemCollection_, EDataItem.InvalidUdf, value_, category_) {
    }

    /// <summary>
    /// Invalid item without a category.
    /// </summary>
    public DataItemInvalid(DataItemCollection itemCollection_, string value_)
        : this(itemCollection_, value_, null) {
    }
    #endregion \ sub methods \

    #region \ local constants and variables \
    #endregion \ local constants and variables \
  } // DataItemInvalid
}
