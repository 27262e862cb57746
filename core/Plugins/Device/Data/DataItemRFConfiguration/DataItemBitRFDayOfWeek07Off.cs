/*
 * Defines boolean on/off bit items for weekdays in the RF configuration, each describing whether
 * walk-by transmission is taken on its day. The concrete Sunday class only fixes the id Dw7Off and
 * the day name, and passes both to the abstract base. The base stores the name and builds both the
 * display name and the description from the current ItemValue.
 */
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors;
using System;
using System.ComponentModel;


namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{

    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    [Serializable]
    public class DataItemBitRFDayOfWeek07Off : DataItemBitRFDayOfWeekOffBase
    {
        #region constructor

        // ReSharper disable once UnusedMember.Local
        private DataItemBitRFDayOfWeek07Off() : this(null, 0, false, false, null) { }
        
        /// <summary>
        /// Fixes the id to EDataItem.Dw7Off and the day name to "Sunday". The caller still supplies
        /// the bit position within the container.
        /// </summary>
        public DataItemBitRFDayOfWeek07Off(                                             // ReSharper disable UnusedMember.Local
            DataItemCollection itemCollection_,
            int bitPosition_,
            bool value_,
            bool valid_, DataItemCategory category_)
            :  base(itemCollection_, EDataItem.Dw7Off, bitPosition_, "Sunday", value_, valid_, category_) { }
        #endregion
    }

    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    [Serializable]
    public abstract class DataItemBitRFDayOfWeekOffBase : DataItemBitOnOff
    {
        private string _offWeekDayName = String.Empty;
        private string OffWeekdayName
        {
            // Coalescing to empty means ToLowerInvariant in Description never runs on a null name,
            // even if a null was assigned.
            get { return _offWeekDayName ?? string.Empty; }

            set { _offWeekDayName = value; }
        }

            // ReSharper disable once UnusedMember.Local
            private DataItemBitRFDayOfWeekOffBase()
            :  this(null, 0, 0, String.Empty, false, false, null) { OffWeekdayName = string.Empty; }


        /// <summary>
        /// The null check repeats the getter's guard, so the stored field also never holds null
        /// after construction.
        /// </summary>
        protected DataItemBitRFDayOfWeekOffBase(
                    DataItemCollection itemCollection_, EDataItem id_,
                    int bitPosition_, string offWeekdayName_,
                    bool value_,
                    bool valid_, DataItemCategory category_)
            :  base(
                   itemCollection_, id_,
                   bitPosition_,
                   value_,
                   valid_, category_)
        { OffWeekdayName = offWeekdayName_ ?? String.Empty;}


        /// <summary>
        /// Returns the description text, so the shown name changes with the bit's value instead of
        /// staying fixed.
        /// </summary>
        public override string TranslatedName { get { return Description; } }

        public override string Description
        {
            get
            {
                // ItemValue 0 gives no prefix and any other value gives "No ". For example,
                // ItemValue 1 on the Sunday item yields "No WalkBy transmission will be taken at
                // 'sunday'".
                string textOff_No      = this.ItemValue == 0 ? string.Empty            : "No ";
               
                string description     = string.Format("{0}WalkBy transmission will be taken at '{1}'", textOff_No, OffWeekdayName.ToLowerInvariant());
                
                return description;
            }
        }
    }
}
