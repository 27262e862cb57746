/*
 * Defines a read-only date-time data item for the second device opening date, flagged Advanced,
 * with its Name used untranslated.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using System;
    using System.ComponentModel;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemOpenDate2R : DataItemDateTime
    {
        /// <summary>
        /// Takes a TaldetecDateTime value; this class declares no other constructor and no creator
        /// method.
        /// </summary>
        public DataItemOpenDate2R(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.OpenDate2R, value_, isValid_, category_)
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
                return "The date of the second device opening";
            }
        }
    }
}
