/*
 * Base class for the walk-by start-hour integer items: its checker attribute declares 0 to 23 in
 * at most two digits, and each derived class passes its own EDataItem id to DataItemInteger while
 * sharing the display name.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by start hour (0 to 23): base of the read items.
    /// </summary>
    [Serializable]
    [IntegerValueCheckerMain(MinValue = 0, MaxValue = 23, MaxSymbols = 2, RegexValue = "[0-9]{1,2}")]
    public abstract class DataItemWalkbyStartHourBase : DataItemInteger
    {
        #region methods

        protected DataItemWalkbyStartHourBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        #endregion

        #region properties

        public override string TranslatedName
        {
            // Fixed English text, not looked up in the multi-language table.
            get { return "walk-by: Start hour"; }
        }

        #endregion
    }
}
