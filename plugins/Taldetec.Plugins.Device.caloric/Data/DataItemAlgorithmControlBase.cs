/*
 * Expands an 8-bit algorithm-control integer into boolean child items, one per recognised bit.
 * CreateChildren walks bits 0 to 7 with a shifting mask and creates a named bit item for bits 0,
 * 1, 2, 3, 4 and 6. Each item is added to this container, and the bit-6 item is also registered in
 * the shared item collection. Subclasses supply the data-item id and UI state, and their factories
 * call CreateChildren right after construction.
 */
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmControl;


namespace Taldetec.Plugins.Device.caloric.Data
{
    public abstract class DataItemAlgorithmControlBase : DataItemContainerInteger
    {
        private const int BIT_COUNT = 8;


        protected DataItemAlgorithmControlBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, valid_, category_)
        {

        }

        public override string TranslatedName
        {
            get { return "Algorithm Control Bits"; }
        }

        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            // Clearing first lets CreateChildren run again after the value changes without leaving
            // stale bit items behind.
            ClearChildren();

            int testBit = 0x01;
            for (int i = 0; i < BIT_COUNT; ++i)
            {
                DataItemBitEnum item = null;
                // This is a mask test: ItemValue 0x41 sets vSet for i = 0 (mask 0x01) and for i =
                // 6 (mask 0x40) only.
                bool vSet = (ItemValue & testBit) > 0;

                // Bits 5 and 7 have no case, so item stays null and no child is created for them.
                switch (i)
                {
                    case 0x00: // b0 - AcWinterR					
                        item = new DataItemBitAcWinterR(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x01: // b1 - AcHeatingR					
                        item = new DataItemBitAcHeatingR(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x02: // b2 - AcHighR						
                        item = new DataItemBitAcHighR(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x03: // b3 - AcManipulationR				
                        item = new DataItemBitAcManipulationR(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x04: // b4 - AcSummerR					
                        item = new DataItemBitAcSummerR(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x06: // b6 - AcFarSensorR					
                        item = new DataItemBitAcFarSensorR(ItemCollection, i, vSet, Valid, Category);
                        break;
                }

                if (item != null)
                {
                    Add(item);

                    // Must be part of CwbCollection for snapshots
                    if (ItemCollection != null)
                    {
                        // Only the bit-6 item goes into the shared collection; the other bit items
                        // live only as children of this container.
                        if (i == 6)
                        {
                            ItemCollection.Add(item);
                        }
                    }
                }

                testBit <<= 1;
            }
        }

        public override void CreateValue()
        {
            CreateCommonValue();
        }
    }
}
