using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by transmission hours: base of the read and write items. The value is the start hour
    /// as the user sees it; the converter shows it as "start - stop".
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(WalkbyHoursConverter))]
    [IntegerValueCheckerMain(MinValue = 0, MaxValue = 23, MaxSymbols = 2, RegexValue = "[0-9]{1,2}")]
    public abstract class DataItemWalkbyHoursBase : DataItemInteger
    {
        #region methods

        protected DataItemWalkbyHoursBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        #endregion

        #region properties

        public override string TranslatedName
        {
            get { return "walk-by: Transmission hours"; }
        }

        #endregion
    }
}
