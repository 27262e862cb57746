/*
 * Binds the abstract radio mode item to the fixed id RFConfigByte2 and lets the data layer create
 * it from text. Both constructors pass that id to the base, whose initialization sets the default
 * mode to S-mode. CreateNewDataItem first looks for an existing item in the clock-less or control
 * container, and builds a new one only when none is found and the text converts to a value.
 */
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using Taldetec.Data.DevExEditors;
using System;
using System.ComponentModel;


namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{

    [Editor(typeof(TaldetecEnumComboBoxEdit), typeof(ComboBoxEdit))]
    [Serializable]
    // ReSharper disable once UnusedMember.Local
    public class DataItemBitsRFRadioModeW : DataItemBitsRFRadioModeBase, IDataCreator
    {

        // ReSharper disable once UnusedMember.Local
        private DataItemBitsRFRadioModeW() : this(null, ERadioMode.SMode, false, null) { }
        #pragma warning disable 219, 169, 414 // Unused variable, field, assignment

        /// <summary>
        /// Used by CreateNewDataItem for newly parsed items.
        /// </summary>
        public DataItemBitsRFRadioModeW(
            DataItemCollection itemCollection_,
            ERadioMode eValue_,
            bool               isValid_,
            DataItemCategory   category_)
            :  base(itemCollection_, EDataItem.RFConfigByte2, eValue_, isValid_, category_)
        { }


        /// <summary>
        /// Passing different modes here yields an item whose current mode already differs from its
        /// initial one.
        /// </summary>
        public DataItemBitsRFRadioModeW(
            DataItemCollection itemCollection_,
            ERadioMode eValueInit_,
            ERadioMode eValue_,
            bool            isValid_,
            DataItemCategory   category_)
            :  base(itemCollection_, EDataItem.RFConfigByte2, eValueInit_, eValue_, isValid_, category_)
        { }


        /// <summary>
        /// Keeps only bit 0x08: for example 0x09 gives S-mode and 0x01 gives C-mode.
        /// </summary>
        public static ERadioMode KnownMode(int value_)
        {
            // Every other bit is masked away, so only 0 or 0x08 remains.
            value_ &= (int)ERadioMode.SMode;

            if (value_ == (int)ERadioMode.CMode)
                return ERadioMode.CMode;

            // Only 0x08 reaches here, so no input ever maps outside the enum.
            return ERadioMode.SMode;
        }


        #region IDataCreator Member
        /// <summary>
        /// Reuses the radio mode item already held by the control container; otherwise parses the
        /// value text, converting non-enum results to the enum.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem diRes = null;

            // If neither container exists or the found item is not a DataItemContainerInteger, the
            // cast gives null and a new item is built.
            var parentOwner = ((DataItemCollection)dataParams_.OwnerItems).FindAnyOf(
                EDataItem.DI_NO_CLOCK,
                EDataItem.DI_CONTROL) as DataItemContainerInteger;

            if (parentOwner != null)
            {
                diRes = parentOwner.Find(EDataItem.RFConfigByte2);
            }
            
            // A found item is returned as is and the value text is ignored, so the bit is never
            // duplicated.
            if (diRes == null)
            {
                var valueAsText = dataParams_.ValueAsString;
                var objValue    = ConvertFromString(valueAsText);

                // Text that does not convert leaves diRes null, so the caller gets no item.
                if (objValue != null)
                {
                    ERadioMode cValue;

                    if (objValue is ERadioMode)
                    {
                        cValue = (ERadioMode) objValue;
                    }
                    else
                    {
                        // Other result types go through GetEnumValue, with C-mode passed as its
                        // default argument.
                        cValue = objValue.GetEnumValue(ERadioMode.CMode, true);
                    }

                    // The new item joins the same owner collection that was searched above.
                    diRes = new DataItemBitsRFRadioModeW((DataItemCollection)dataParams_.OwnerItems, cValue, dataParams_.Valid, dataParams_.Category);
                }
            }
            return diRes;
        }
        #endregion
    }
}
