/*
 * Base class for the walk-by days-per-season integer items: its checker attribute declares 0 to
 * 255 in at most three digits, and each derived class passes its own EDataItem id to
 * DataItemInteger while sharing the translated display name.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by days per season: base of the read and write items; 0 to 255 days.
    /// </summary>
    [Serializable]
    [IntegerValueCheckerMain(MinValue = 0, MaxValue = 255, MaxSymbols = 3, RegexValue = "[0-9]{1,3}")]
    public abstract class DataItemWalkbyDaysPerSaisonBase : DataItemInteger
    {
        #region methods

        /// <summary>
        /// Protected, so only derived items, which choose the id, construct it.
        /// </summary>
        protected DataItemWalkbyDaysPerSaisonBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        #endregion

        #region properties

        public override string TranslatedName
        {
            // Passes text id 18201 and an English default to the multi-language lookup.
            get { return Api.MultiLang.MultiLangBase<ml>.ml_string(18201, "walk-by: Days per season"); }
        }

        #endregion
    }
}
