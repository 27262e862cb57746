/*
 * Splits an algorithm-settings integer into three child items: bits 0-2 become an algorithm enum,
 * bit 3 becomes dual-sensor-allowed and bit 4 becomes summer-suppression-allowed. Bits above 4 are
 * ignored. Children are rebuilt from scratch on each CreateChildren call.
 */
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings;

namespace Taldetec.Plugins.Device.caloric.Data
{
    public abstract class DataItemAlgorithmSettingsBase : DataItemContainerInteger
    {

        protected DataItemAlgorithmSettingsBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, valid_, category_)
        {

        }

        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            ClearChildren();

            // Decode value and create right strings
            //--------------------------------------
            DataItemBitsAsAlgorithmR.EAlgorithm eAlgorithm = (DataItemBitsAsAlgorithmR.EAlgorithm)(ItemValue & 0x07); // b0-b2

            // For example, ItemValue 0x1A gives algorithm 2 (0x1A & 0x07), with bit 3 set and bit
            // 4 set. The enum cast above accepts any value from 0 to 7 without checking it.
            DataItemValueBase dAlgorithm = new DataItemBitsAsAlgorithmR(ItemCollection, eAlgorithm, Valid, Category);
            Add(dAlgorithm);

            bool CorB3Set = (ItemValue & 0x08) > 0;
            DataItemBitAsDualSensorAllowedR dDualSensorAllowed = new DataItemBitAsDualSensorAllowedR(ItemCollection, 3, CorB3Set, Valid, Category);
            Add(dDualSensorAllowed);

            // The same local is reused for bit 4 (mask 0x10), and the bit index passed below is 4.
            CorB3Set = (ItemValue & 0x10) > 0;
            DataItemBitAsSummerSuppressionAllowedR dSummerSuppressionAllowed = new DataItemBitAsSummerSuppressionAllowedR(ItemCollection, 4, CorB3Set, Valid, Category);
            Add(dSummerSuppressionAllowed);

        }

        public override void CreateValue()
        {
            CreateCommonValue();
        }

        public override string TranslatedName
        {
            get { return "Algorithm Settings Bits"; }
        }
    }
}
