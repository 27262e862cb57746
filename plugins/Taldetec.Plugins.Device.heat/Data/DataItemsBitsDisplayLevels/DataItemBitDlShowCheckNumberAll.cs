/*
 * A display-level bit flag bound to the HeatBitFlags item, with translated name and help text; as
 * a data creator it does not build a new item but hands back the one with the requested id from
 * the owner's HeatExtendedBitFlags container.
 */
using System;
using Taldetec.Data.DevExEditors;

namespace Taldetec.Plugins.Device.heat.Data.DataItemsBitsDisplayLevels {
    [Serializable]
    [System.ComponentModel.Editor(typeof(CheckEditEnum), typeof(DevExpress.XtraEditors.BaseEdit))]
    public class DataItemBitDlShowCheckNumberAll : Taldetec.Api.Data.DataItems.DataItemBitOnOffInverse, Taldetec.Api.Data.Interfaces.IDataCreator {
        
        /// <summary>
        /// Parameterless form used when no context is known: bit position 13, value false, marked
        /// not valid, with no collection and no category.
        /// </summary>
        public DataItemBitDlShowCheckNumberAll() : this(null, 13, false, false, null) {
        }
        
        public DataItemBitDlShowCheckNumberAll(Taldetec.Api.Data.DataItemCollection itemCollection_, int bitPosition_, bool value_, bool valid_, Taldetec.Api.Data.DataItemCategory category_) : base(itemCollection_, Taldetec.Api.Data.DataItems.EDataItem.HeatBitFlags, bitPosition_, value_, valid_, category_) {
        }
        
        public override string TranslatedName {
            get { return Taldetec.Api.MultiLang.MultiLangBase<ml>.ml_string(9008, "Show checksum"); }
        }

        public override string Description {
            get { return Taldetec.Api.MultiLang.MultiLangBase<ml>.ml_string(9009, "Select whether the meter statuses are to be shown with or without checksum"); }
        }
        
        public Taldetec.Api.Data.DataItems.DataItem CreateNewDataItem(Taldetec.Api.Data.DataItemCreationParameters dataParams_) {
            // If the owner items hold no HeatExtendedBitFlags entry, or it is not a
            // DataItemContainerInteger, the result is null; otherwise it is whatever the
            // container's Find returns for the id.
            var deviceDataItems = dataParams_.OwnerItems.Find(Taldetec.Api.Data.DataItems.EDataItem.HeatExtendedBitFlags) as Taldetec.Api.Data.DataItems.DataItemContainerInteger;
            Taldetec.Api.Data.DataItems.DataItem di = null;
            if (deviceDataItems != null) {
                di = deviceDataItems.Find(dataParams_.Id);
            }
            return di;
        }
    }
}
