/*
 * A bit item that chooses a yearly or monthly walk-by readout, with an extra "daily" state kept in
 * IsSendingDaily that overrides the display and locks editing. UpdateRfConfiguration mirrors the
 * choice into bit 0x8000 of the collection's RF configuration item. The item registers a UI
 * dependency on RFConfigByte2, the radio mode. When that value changes between S mode (0x08) and
 * another value, ModifyDependentValues resets the item to yearly and sets or clears the daily
 * flag. CreateNewDataItem first reuses an existing RFConfigByte1 child of the DI_NO_CLOCK or
 * DI_CONTROL container. Only if none is found does it build a new item at bit position 0x80.
 */
using DevExpress.XtraEditors;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Data.Editors;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    [Editor(typeof(TaldetecEnumComboBoxEditOld), typeof(ComboBoxEdit))]
    [Serializable]
    [UpdateValueChecker(Id=EDataItem.RFMonthlyWalkByMode, DefaultValue = DataItemBitRFMonthlyWalkByMode.EWalkByMode.Yearly)]
    [CompareWith(EDataItem.DI_NO_CLOCK, EDataItem.RF_CONFIGURATION)]
    public class DataItemBitRFMonthlyWalkByMode : DataItemBitEnum, IDataItemDependentValueGet, IDataCreator // ReSharper disable UnusedMember.Local
    {
        /// <summary>
        /// When true, ToString returns "daily" whatever the enum value is, and ReadOnly is true.
        /// </summary>
        private bool IsSendingDaily { get; set; }

        #pragma warning disable 219, 169, 414 // Unused variable, field, assignment

        private DataItemBitRFMonthlyWalkByMode() : this(null, 0, false, false, false, null) { }


        /// <summary>
        /// The item is created with id RFConfigByte1. value_ true maps to Monthly (1) and false to
        /// Yearly (0). isWbPermanent_ seeds the daily flag.
        /// </summary>
        public DataItemBitRFMonthlyWalkByMode(
            DataItemCollection itemCollection_,
            int                bitPosition_,
            bool               value_,
            bool               isValid_,
            bool               isWbPermanent_,
            DataItemCategory   category_)
            :  base(itemCollection_, EDataItem.RFConfigByte1, bitPosition_, (EWalkByMode)(value_ ? 1 : 0), isValid_, category_)
        {
            IsSendingDaily = isWbPermanent_;
        }


        #region Custom SetDefaults

        /// <summary>
        /// In C mode the defaults are yearly with daily sending on, which also makes the item
        /// read-only.
        /// </summary>
        public void SetDefaultsForCMode()
        {
            SetWalkbyToYearly();
            IsSendingDaily = true;
        }

        /// <summary>
        /// In S mode the defaults are yearly with daily sending off, so editability then depends on
        /// whether walk-by is active.
        /// </summary>
        public void SetDefaultsForSMode()
        {
            SetWalkbyToYearly();
            IsSendingDaily = false;
        }


        /// <summary>
        /// Sets the value to Yearly (0) and marks Modified only if it was nonzero before, so
        /// resetting an item that is already yearly does not flag a change.
        /// </summary>
        private void SetWalkbyToYearly()
        {
            var intVal = this.ItemValue;
            this.ItemValue = 0;

            if (intVal != 0)
                this.Modified = true;
        }

        #endregion


        /// <summary>
        /// Clears bit 0x8000 of the RF configuration value for yearly and sets it otherwise; for
        /// example, monthly turns 0x0012 into 0x8012. A null Value makes IsYearly false, so the bit
        /// is set. It does nothing without a collection or RF configuration item.
        /// </summary>
        public void UpdateRfConfiguration()
        {
            if (ItemCollection == null)
                return;

            var rfConfig = ItemCollection.GetRFConfiguration();

            if (rfConfig != null)
            {
                if (IsYearly)
                {
                    rfConfig.ItemValue &= ~0x8000;
                }
                else
                {
                    rfConfig.ItemValue |= 0x8000;
                }
            }
        }

        /// <summary>
        /// Any value other than Yearly or Monthly throws. Enum.ToObject in ToString accepts any
        /// int, so an ItemValue outside 0..1 makes ToString throw here.
        /// </summary>
        public static string TranslateFunct(EWalkByMode value_)
        {
            string valueAsText;  
            switch (value_)
            {
                case EWalkByMode.Yearly:
                    valueAsText = ml.ml_string(82, "yearly");
                    break;
                case EWalkByMode.Monthly:
                    valueAsText = ml.ml_string(83, "monthly");
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return valueAsText;
        }

        public override string ToString()
        {
            var valueObj   = Enum.ToObject(typeof(EWalkByMode), this.ItemValue);
            var valueAsText = TranslateFunct((EWalkByMode)valueObj);

            // The daily text replaces the yearly or monthly text rather than being added to it.
            if (IsSendingDaily)
                valueAsText = ml.ml_string(94, "daily");

            return valueAsText;
        }

        /// <summary>
        /// The item is read-only while sending daily. Otherwise it is read-only exactly when the
        /// collection (its own, else its parent's) reports walk-by inactive. With no collection at
        /// all it stays editable.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                var           readOnly      = false;
                DataItemCollection diCollection = null;

                if (IsSendingDaily)
                {
                    readOnly = true;
                }
                else
                {
                    if (ItemCollection != null)
                        diCollection = ItemCollection;

                    else if (Parent != null && Parent.ItemCollection != null)
                        diCollection = Parent.ItemCollection;

                    if (diCollection != null)
                        readOnly = !diCollection.IsWalkByActive();
                }
                return readOnly;
            }
        }


        public override string TranslatedName
        {
            get
            {
                var text = ml.ml_string(69, "walk-by: Type of readout");
                return text;
            }
        }
        public override string Description
        {
            get
            {
                var text = ml.ml_string(4036, "Defines the time period in which the metering device will be readout by walk-by.");
                // Any {0} in the returned text is replaced by a line break. The default English
                // text has no placeholder, so it is unchanged.
                return String.Format(text, Environment.NewLine);
            }
        }

        /// <summary>
        /// True only for a non-null Value whose enum value is Monthly, so yearly and null both
        /// count as not set.
        /// </summary>
        public override bool IsSet
        {
            get
            {
                bool isSet = false;

                if (Value != null && EnumValue != null && EnumValue.Equals(EWalkByMode.Monthly))
                    isSet = true;

                return isSet;
            }
        }
        /// <summary>
        /// Same test on the second value, and only when IsValue2Set is true.
        /// </summary>
        public override bool IsSet2
        {
            get
            {
                bool isSet = false;

                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EWalkByMode.Monthly))
                    isSet = true;

                return isSet;
            }
        }


        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EWalkByMode
        {
            Yearly  = 0,
            Monthly = 1
        }

        /// <summary>
        /// Connects the TranslateEnum attribute on EWalkByMode to TranslateFunct, so enum lists
        /// show the same localized texts as ToString.
        /// </summary>
        private class TranslateNestedInternal : Taldetec.Api.Tools.EnumTranslation<EWalkByMode>
        {
            protected override TranslateEnum TranslateEnumHandler { get { return TranslateFunct; } }
        }


        /// <summary>
        /// A null Value makes this false even though ItemValue may read 0.
        /// </summary>
        public bool IsYearly
        {
            get { return Value != null &&  ItemValue == 0; }

        }

        /// <summary>
        /// Registers this item as dependent on RFConfigByte2, the radio-mode item, so that item's
        /// changes reach ModifyDependentValues.
        /// </summary>
        public override void AddUiDependency()
        {
            AddUiDependency(EDataItem.RFConfigByte2, this.Id);
        }

        /// <summary>
        /// Adds the dependency only if the collection lacks it, which avoids duplicate registration
        /// on repeated updates. It then propagates using Modified.
        /// </summary>
        public override void UpdateUiDependency(bool undoInProgress_ = false)
        {
            if (ItemCollection != null && ! ItemCollection.ContainsDependency(EDataItem.RFConfigByte2, Id))
            AddUiDependency();

            UpdateUiDependency(Modified, undoInProgress_);
        }


        public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            // Only changes to RFConfigByte2 whose value differs from the last one are handled; all
            // other calls return unchanged.
            if (diVal_ == null || ! diVal_.Id.Equals(EDataItem.RFConfigByte2))
            {
                return;
            }

            if ( ! diVal_.ValueDiffersFromLast)
            {
                return;
            }

            //
            //  This one is necessary to update the InitItemValue (SetDefaults)
            //
            ItemValue = InitItemValue;
            SwapValues();

            // During undo, or without a collection, the value restore above still happens, but no
            // mode defaults are applied.
            if (undoInProgress_)
                return;

            if (ItemCollection == null)
                return;

            var bWasSMode    = ItemCollection.IsInitModeS();
            // 0x08 matches ERadioMode.SMode of the radio-mode item. The previous mode comes from
            // the collection, and the new one from the changed item.
            var bIsNowSMode  = diVal_.Value.Equals(0x08);

            // Switching from C to S applies the S defaults (not daily), and switching from S to C
            // applies the C defaults (daily). If the mode did not change sides, nothing more is
            // done.
            if ( ! bWasSMode && bIsNowSMode)
            {
                SetDefaultsForSMode();
            }
            else if (bWasSMode && ! bIsNowSMode)
            {
                SetDefaultsForCMode();
            }
        }



        /// <summary>
        /// Requires both CompareTo equality and matching ToString text. So two yearly items differ
        /// when only one of them is sending daily.
        /// </summary>
        public override bool Equals(DataItemValueBase other_)
        {
            var isEqual = (CompareTo(other_) == 0);

            if (isEqual && other_ != null)
            {
                var localAsText = ToString();
                var paraAsText  = other_   .ToString();

                if (! localAsText.Equals(paraAsText))
                    isEqual = false;
            }
            return isEqual;
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem diRes = null;

            // The cast assumes OwnerItems is a DataItemCollection. A found container that is not a
            // DataItemContainerInteger yields null and falls through to creation.
            var parentOwner = ((DataItemCollection)dataParams_.OwnerItems).FindAnyOf(
                EDataItem.DI_NO_CLOCK,
                EDataItem.DI_CONTROL) as DataItemContainerInteger;

            if (parentOwner != null)
            {
                diRes = parentOwner.Find(EDataItem.RFConfigByte1);
            }

            if (diRes == null)
            {
                var valueAsText = dataParams_.ValueAsString;
                // If ConvertFromString yields null, no item is created and null is returned.
                // Otherwise the result is treated as a bool.
                var objValue    = ConvertFromString(valueAsText);

                if (objValue != null)
                {
                    var bValue = (bool)objValue;

                    var ownerItems = (DataItemCollection)dataParams_.OwnerItems;
                    var bWalkPerm = ownerItems.IsWalkByPermanent();
                    // Bit position 0x80 is fixed here. The owner collection's walk-by-permanent
                    // state seeds the daily flag.
                    diRes = new DataItemBitRFMonthlyWalkByMode(ownerItems, 0x80, bValue, dataParams_.Valid, bWalkPerm, dataParams_.Category);
                }
            }
            return diRes;
        }
    }
}
