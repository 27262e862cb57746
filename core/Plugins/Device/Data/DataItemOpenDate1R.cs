/*
 * Defines a read-only date-time data item holding the first device opening date, flagged Advanced,
 * with its Name used as the display name.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using System;
    using System.ComponentModel;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemOpenDate1R : DataItemDateTime
    {
        /// <summary>
        /// The only constructor, and it has no creator method, so instances come only from direct
        /// construction.
        /// </summary>
        public DataItemOpenDate1R(DataItemCollection itemCollection_, TaldetecDateTime value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.OpenDate1R, value_, valid_, category_)
        {
            this.SetUIState(EUiState.Advanced, true);
        }

        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        public override string Description
        {
            get
            {
                return "The date of the first device opening";
            }
        }
    }
}
