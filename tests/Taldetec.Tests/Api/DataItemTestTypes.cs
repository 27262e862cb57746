/*
 * Gives the abstract data item classes their smallest concrete forms, so the tests can create
 * sets, integers, dates, bits and a compound word directly. Each item's TranslatedName returns its
 * plain Name, so no translation is looked up. TestBitsItem builds its bits the way the tests
 * expect device data to be built. Each bit goes into the word and into the set that holds the
 * word, so both can find it by id.
 */
namespace Taldetec.Tests.Api
{
    using System.Collections.Generic;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;

    // Smallest concrete forms of the abstract data item classes of Taldetec.Api.Data, so the
    // tests drive the rules those classes hold.

    internal sealed class TestValues : DataValueDictionary
    {
        /// <summary>
        /// Uses the key itself as its display name.
        /// </summary>
        public override string GetTranslatedName(string key_)
        {
            return key_;
        }
    }

    internal sealed class TestIntegerItem : DataItemInteger
    {
        /// <summary>
        /// Passes null as the base's last argument and makes the item valid by default; the tests
        /// pass false to get an item read as invalid.
        /// </summary>
        public TestIntegerItem(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_ = true)
            : base(itemCollection_, id_, value_, isValid_, null)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }
    }

    /// <summary>
    /// An item that depends on the item with the master id and keeps what it was told.
    /// </summary>
    internal sealed class TestDependentItem : DataItemInteger, IDataItemDependentValueGet
    {
        /// <summary>
        /// Id of the item whose changes this item is told about.
        /// </summary>
        private readonly EDataItem _masterId;

        public TestDependentItem(DataItemCollection itemCollection_, EDataItem id_, EDataItem masterId_)
            : base(itemCollection_, id_, 0, true, null)
        {
            _masterId = masterId_;
        }

        public override void AddUiDependency()
        {
            // Registers the link from the master id to this item's id, which the set's
            // ContainsDependency then reports in that direction only.
            AddUiDependency(_masterId, Id);
        }

        public List<DataItemValueBase> ToldBy { get; private set; } = new List<DataItemValueBase>();

        protected override object Clone(int cloneLevel_)
        {
            var clone = (TestDependentItem)base.Clone(cloneLevel_);
            // The copy starts with an empty record of its own, so what the copy is told can be
            // told apart from what the original was told.
            clone.ToldBy = new List<DataItemValueBase>();
            return clone;
        }

        public override string TranslatedName
        {
            get { return Name; }
        }

        public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            // Called when an item this one depends on changes. It only records the caller, so the
            // tests can check who told it and how often.
            ToldBy.Add(diVal_);
        }
    }

    internal sealed class TestDateItem : DataItemDateTime
    {
        /// <summary>
        /// Always uses the id DeviceDateTimeR and no collection; only the value and its validity
        /// vary.
        /// </summary>
        public TestDateItem(TaldetecDateTime value_, bool isValid_ = true)
            : base(null, EDataItem.DeviceDateTimeR, value_, isValid_, null)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }
    }

    internal sealed class TestBit : DataItemBitOnOff
    {
        /// <summary>
        /// bitPosition_ is the bit's place in the owning word, and on_ is its read state.
        /// </summary>
        public TestBit(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, bool on_)
            : base(itemCollection_, id_, bitPosition_, on_, true, null)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }
    }

    internal sealed class TestInverseBit : DataItemBitOnOffInverse
    {
        public TestInverseBit(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, bool on_)
            : base(itemCollection_, id_, bitPosition_, on_, true, null)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }
    }

    /// <summary>
    /// A configuration word with a bit at position 1 and an inverse bit at position 3, built the
    /// way the device plugins build theirs.
    /// </summary>
    internal sealed class TestBitsItem : DataItemContainerInteger
    {
        public const EDataItem BitId = EDataItem.DC_DualSensorBitR;
        public const EDataItem InverseBitId = EDataItem.DC_DualSensorBitW;

        public TestBitsItem(DataItemCollection itemCollection_, int value_)
            : base(itemCollection_, EDataItem.DeviceConfigurationBitsContainerR, value_, true, null)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }

        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            // Removes the previous bits first, so calling CreateChildren again rebuilds them
            // instead of adding more.
            ClearChildren();
            // The read state comes from the word's value: mask 0x02 for position 1, 0x08 for
            // position 3.
            AddBit(new TestBit(ItemCollection, BitId, 1, (ItemValue & 0x02) != 0));
            AddBit(new TestInverseBit(ItemCollection, InverseBitId, 3, (ItemValue & 0x08) != 0));
        }

        public override void CreateValue()
        {
            CreateCommonValue();
        }

        private void AddBit(DataItemBitEnum bit_)
        {
            Add(bit_);
            // Also adds the bit to the holding collection, unless there is none or the word itself
            // is that collection.
            if (ItemCollection != null && ItemCollection != this)
            {
                ItemCollection.Add(bit_);
            }
        }
    }

    internal sealed class TestSet : DataItemsSet
    {
        public override DataItemsSet CreateCompatibleSet(bool initFill_)
        {
            // Gives a new, empty set of the same type.
            return new TestSet();
        }

        public override string TranslatedName
        {
            get { return "Test set"; }
        }
    }

    internal sealed class TestDeviceSet : DeviceDataItemsSet
    {
        public TestDeviceSet()
            : base(1, 0)
        {
        }

        public override DataItemsSet CreateCompatibleSet(bool initFill_)
        {
            return FillCompatibleSet(new TestDeviceSet());
        }

        /// <summary>
        /// A device with all parts of its identification.
        /// </summary>
        public static TestDeviceSet Complete(string manufacturer_, EMedium medium_)
        {
            // Adds the identification items one by one to a fresh set, each created valid.
            var set = new TestDeviceSet();
            set.Add(new DataItemManufacturerIR(set, manufacturer_, true, null));
            set.Add(new DataItemDeviceTypeIR(set, "7", true, null));
            set.Add(new DataItemSoftwareVersionIR(set, 13, true, null));
            set.Add(new DataItemIdentificationNumberIR(set, 35200056, true, null));
            set.Add(new DataItemMediumIR(set, medium_, true, null));
            set.Add(new DataItemModelVersionIR(set, "1301", true, null));
            set.Add(new DataItemFabricationNumberIR(set, 35200056, true, null));
            return set;
        }
    }
}
