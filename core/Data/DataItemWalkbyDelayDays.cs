using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by transmission delay in days: base of the read and write items. The limits come from
    /// WalkByDelayDaysChecker.
    /// </summary>
    [Serializable]
    public abstract class DataItemWalkbyDelayDaysBase : DataItemInteger
    {
        #region methods

        protected DataItemWalkbyDelayDaysBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            ValueChecker.ApplyTo(this, typeof(WalkByDelayDaysChecker));
        }

        #endregion

        #region properties

        public override string TranslatedName
        {
            get { return Api.MultiLang.MultiLangBase<ml>.ml_string(67, "walk-by: Transmission delay"); }
        }

        #endregion
    }
}
