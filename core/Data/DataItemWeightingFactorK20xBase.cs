using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Data
{
    /// <summary>
    /// Weighting factor K20x of a heat cost allocator (the K step the KStufe202 editor computes
    /// from Kq and Kc): base of the read and write items.
    /// </summary>
    [Serializable]
    public abstract class DataItemWeightingFactorK20xBase : DataItemInteger
    {
        #region methods

        protected DataItemWeightingFactorK20xBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        #endregion

        #region properties

        public override string TranslatedName
        {
            get { return Api.MultiLang.MultiLangBase<ml>.ml_string(18202, "Weighting factor K20x"); }
        }

        #endregion
    }
}
