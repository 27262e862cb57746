/*
 * Base class for the walk-by seasons-left integer items: its checker attribute declares 0 to 255
 * in at most three digits, and it has a fixed English display name. The static factory maps an
 * EDataItem id to the matching concrete class, so a caller holding only an id can create any of
 * the six seasons-left items.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by seasons left (0 to 255): base of the read item, the internal read item and the
    /// write items of the up to four channels.
    /// </summary>
    [Serializable]
    [IntegerValueCheckerMain(MinValue = 0, MaxValue = 255, MaxSymbols = 3, RegexValue = "[0-9]{1,3}")]
    public abstract class DataItemWalkbySaisonsLeftBase : DataItemInteger
    {
        #region methods

        protected DataItemWalkbySaisonsLeftBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        /// <summary>
        /// Factory keyed by id; any id that is not a seasons-left item returns null.
        /// </summary>
        public static DataItemWalkbySaisonsLeftBase CreateNewDataItem(EDataItem id_, DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
        {
            // Stays null for any id the switch does not list, so callers must check the result.
            DataItemWalkbySaisonsLeftBase dataItem = null;

            // id_ only selects the class and is not passed on, because each concrete constructor
            // fixes its own id; DataItemWalkbySaisonsLeftIR, for example, passes
            // WalkbySaisonsLeftIR.
            switch (id_)
            {
                case EDataItem.WalkbySaisonsLeftR:
                    dataItem = new DataItemWalkbySaisonsLeftR(itemCollection_, value_, isValid_, category_);
                    break;
                case EDataItem.WalkbySaisonsLeftIR:
                    dataItem = new DataItemWalkbySaisonsLeftIR(itemCollection_, value_, isValid_, category_);
                    break;
                case EDataItem.WalkbySaisonsLeftIW:
                    dataItem = new DataItemWalkbySaisonsLeftIW(itemCollection_, value_, isValid_, category_);
                    break;
                case EDataItem.WalkbySaisonsLeft1IW:
                    dataItem = new DataItemWalkbySaisonsLeft1IW(itemCollection_, value_, isValid_, category_);
                    break;
                case EDataItem.WalkbySaisonsLeft2IW:
                    dataItem = new DataItemWalkbySaisonsLeft2IW(itemCollection_, value_, isValid_, category_);
                    break;
                case EDataItem.WalkbySaisonsLeft3IW:
                    dataItem = new DataItemWalkbySaisonsLeft3IW(itemCollection_, value_, isValid_, category_);
                    break;
            }

            return dataItem;
        }

        #endregion

        #region properties

        public override string TranslatedName
        {
            // Fixed English text, while the days-per-season base goes through the multi-language
            // lookup.
            get { return "walk-by: Seasons left"; }
        }

        #endregion
    }
}
