/*
 * Editable summer/winter analysis bit that controls whether a group of summer, storage and tariff
 * items can be edited. AddUiDependency registers fourteen items. UpdateUiDependency then sets all
 * of them read-only while this bit is cleared and editable while it is set.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration
{
    [Serializable]
    [Editor(typeof(CheckEditEnumOld), typeof(BaseEdit))]
    public class DataItemBitDcSummerWinterAnalyseW : DataItemBitOnOff
    {
        /// <summary>
        /// Chains to the main constructor with no collection, bit 0, and a false, invalid value.
        /// </summary>
        private DataItemBitDcSummerWinterAnalyseW() : this(null, 0, false, false, null) { }

        public DataItemBitDcSummerWinterAnalyseW(DataItemCollection itemCollection_, int bitPosition_, Boolean value_, Boolean isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.SummerWinter, bitPosition_, value_, isValid_, category_)
        {
        }

        public override void AddUiDependency()
        {
            // Each listed item, the plain tariff rates included, has its read-only state switched
            // together with the others by UpdateUiDependency.
            AddUiDependencyReadOnly(EDataItem.SummerValues);
            AddUiDependencyReadOnly(EDataItem.SummerweekEndW);
            AddUiDependencyReadOnly(EDataItem.StorageInt);
            AddUiDependencyReadOnly(EDataItem.SumStorageNumber);
            AddUiDependencyReadOnly(EDataItem.SumStorageMonth);
            AddUiDependencyReadOnly(EDataItem.SumStorageInt);
            AddUiDependencyReadOnly(EDataItem.SumTariff1Rate);
            AddUiDependencyReadOnly(EDataItem.SumTariff2Rate);
            AddUiDependencyReadOnly(EDataItem.SumTariff3Rate);
            AddUiDependencyReadOnly(EDataItem.SumTariff4Rate);
            AddUiDependencyReadOnly(EDataItem.Tariff1Rate);
            AddUiDependencyReadOnly(EDataItem.Tariff2Rate);
            AddUiDependencyReadOnly(EDataItem.Tariff3Rate);
            AddUiDependencyReadOnly(EDataItem.Tariff4Rate);
        }

        public override void UpdateUiDependency(bool undoInProgress_ = false)
        {
            // Without a parent collection nothing is updated. Passing !IsSet makes the group
            // read-only when the bit is cleared and editable when it is set.
            if (Parent != null)
                UpdateUiDependenciesReadOnly(Parent, EUiState.ReadOnly, !IsSet);
        }

        public override string TranslatedName { get { return "Summer/winter analyse"; } }
        public override String Description { get { return String.Empty; } }
    }
}
