/*
 * Drives DataItemsSet and the compound integer DataItemContainerInteger through the test types.
 * The tests cover finding items by id, ownership when items are added, removed or replaced,
 * notices from a changed item to the items registered as depending on it, cloning of sets and
 * items, validation, and the link between a configuration word and its bit items. The bit tests
 * rely on TestBitsItem, whose bit sits at position 1 (mask 0x02) and whose inverse bit sits at
 * position 3 (mask 0x08). Each bit is added both to the word and to the set that holds the word.
 */
namespace Taldetec.Tests.Api
{
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Xunit;

    /// <summary>
    /// Device data sets and the collections in them: finding items, who owns an item, telling
    /// depending items about a change, and compound integers built from their bits.
    /// </summary>
    public class DataItemCollectionTests
    {
        /// <summary>
        /// Three distinct ids of the item enum, used only as keys; what they name plays no part in
        /// the tests.
        /// </summary>
        private const EDataItem First = EDataItem.UserData72DeviceSoftwareVersion;
        private const EDataItem Second = EDataItem.UserData72SignatureIR;
        private const EDataItem Third = EDataItem.UserData72AccessNumberIR;

        [Fact]
        public void Find_any_of_gives_the_item_of_the_first_id_that_is_there()
        {
            var set = new TestSet();
            var second = new TestIntegerItem(set, Second, 2);
            var third = new TestIntegerItem(set, Third, 3);
            set.Add(third);
            set.Add(second);

            Assert.Same(second, set.Find(Second));
            Assert.Null(set.Find(First));
            // FindAnyOf follows the order of its arguments, not the order of the set. First is
            // absent, so Second is returned; with Third listed first, the third item wins although
            // Second is also present.
            Assert.Same(second, set.FindAnyOf(First, Second, Third));
            Assert.Same(third, set.FindAnyOf(Third, Second));
        }

        [Fact]
        public void An_added_item_without_parent_belongs_to_the_set_and_is_held_once()
        {
            var set = new TestSet();
            var other = new TestSet();
            var item = new TestIntegerItem(set, First, 1);
            var owned = new TestIntegerItem(set, Second, 2);
            other.Add(owned);

            // Add returns 0 for the first add and for the repeated one, and the item is held only
            // once.
            Assert.Equal(0, set.Add(item));
            Assert.Equal(0, set.Add(item));
            // owned already has other as its parent; adding it here counts it in this set but
            // leaves its parent unchanged.
            set.Add(owned);

            Assert.Equal(2, set.Count);
            Assert.Same(set, item.Parent);
            Assert.Same(other, owned.Parent);
        }

        [Fact]
        public void A_removed_item_loses_the_set_as_parent()
        {
            var set = new TestSet();
            var item = new TestIntegerItem(set, First, 1);
            set.Add(item);

            // A second Remove finds nothing and returns false, and the removed item is left
            // without a parent.
            Assert.True(set.Remove(item));
            Assert.False(set.Remove(item));
            Assert.Null(item.Parent);
            Assert.Equal(0, set.Count);
        }

        [Fact]
        public void Replace_puts_the_new_item_at_the_place_of_the_item_with_the_same_id()
        {
            var set = new TestSet();
            set.Add(new TestIntegerItem(set, First, 1));
            set.Add(new TestIntegerItem(set, Second, 2));
            var sameIdElsewhere = new TestIntegerItem(null, First, 1);
            var replacement = new TestIntegerItem(null, First, 10);

            // Replace looks for an item with the id of its first argument, not for that object.
            // sameIdElsewhere is not in the set, yet the First item at index 0 is replaced, the
            // count stays 2, and the new item gets the set as its parent.
            Assert.True(set.Replace(sameIdElsewhere, replacement));

            Assert.Same(replacement, set[0]);
            Assert.Same(set, replacement.Parent);
            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void A_changed_item_tells_the_items_that_depend_on_it_unless_dependencies_are_ignored()
        {
            var set = new TestSet();
            var master = new TestIntegerItem(set, First, 1);
            var dependent = new TestDependentItem(set, Second, First);
            set.Add(master);
            set.Add(dependent);
            // The dependent registers its link to First before the master changes.
            dependent.UpdateUiDependency();

            // While IgnoreDependencies is set, a change of the master reaches no dependent item.
            set.IgnoreDependencies = true;
            master.Value = 2;
            master.UpdateUiDependency();
            Assert.Empty(dependent.ToldBy);

            set.IgnoreDependencies = false;
            master.Value = 3;
            master.UpdateUiDependency();
            Assert.Equal(new[] { master }, dependent.ToldBy);
            // A dependency has a direction: First to Second is held, Second to First is not.
            Assert.True(set.ContainsDependency(First, Second));
            Assert.False(set.ContainsDependency(Second, First));
        }

        [Fact]
        public void The_items_of_a_copied_set_tell_each_other_not_the_original()
        {
            var set = new TestSet();
            var dependent = new TestDependentItem(set, Second, First);
            set.Add(new TestIntegerItem(set, First, 1));
            set.Add(dependent);
            // Unlike in the test before, the dependency is set up through the set's UpdateItems.
            set.UpdateItems();

            var copy = (TestSet)set.Clone();
            var copiedMaster = copy.Find(First);
            copiedMaster.Value = 2;
            copiedMaster.UpdateUiDependency();

            // The copied master tells only the copied dependent, so the original's record stays
            // empty, and the copy's items report the copy as their collection.
            Assert.Empty(dependent.ToldBy);
            Assert.Equal(new[] { copiedMaster }, ((TestDependentItem)copy.Find(Second)).ToldBy);
            Assert.Same(copy, copiedMaster.ItemCollection);
        }

        [Fact]
        public void A_date_changed_in_a_copy_stays_unchanged_in_the_original()
        {
            var original = new TestDateItem(new TaldetecDateTime(new System.DateTime(2024, 12, 31), TaldetecDateTime.EPartsIncluded.DateOnly));

            var copy = (TestDateItem)original.Clone();
            copy.Value = new TaldetecDateTime(new System.DateTime(2025, 6, 30), TaldetecDateTime.EPartsIncluded.DateOnly);

            // Changing the copy's date does not reach the original, so the clone does not share
            // the date value with it.
            Assert.Equal(2024, original.ItemValue.Year);
            Assert.Equal(2025, copy.ItemValue.Year);
        }

        [Fact]
        public void Only_the_changed_items_are_listed_as_changed()
        {
            var set = new TestSet();
            var changed = new TestIntegerItem(set, First, 1);
            set.Add(changed);
            set.Add(new TestIntegerItem(set, Second, 1));

            changed.Value = 5;

            // Only the item whose value was changed after being added is listed; the Second item
            // keeps the value it was created with.
            Assert.Equal(new DataItemValueBase[] { changed }, set.GetChangedValueItems(true));
        }

        [Fact]
        public void An_item_read_as_invalid_fails_the_validation()
        {
            var set = new TestSet();
            set.Add(new TestIntegerItem(set, First, 1));
            var evArgs = new CancelEventArgs();

            Assert.True(set.Validate(evArgs));

            set.Add(new TestIntegerItem(set, Second, 1, false));
            // An item created as not valid makes Validate return false and sets Cancel on the
            // event args passed in.
            Assert.False(set.Validate(evArgs));
            Assert.True(evArgs.Cancel);
        }

        [Fact]
        public void The_bits_of_a_compound_integer_show_its_value()
        {
            var set = new TestSet();
            var word = new TestBitsItem(set, 0x02);
            set.Add(word);
            // Builds the two bit items from the word's value. 0x02 sets the bit at position 1 and
            // leaves position 3 clear, so the inverse bit is not set for the device.
            word.CreateChildren();

            var bit = (DataItemBitEnum)word.Find(TestBitsItem.BitId);
            var inverse = (DataItemBitEnum)word.Find(TestBitsItem.InverseBitId);
            Assert.True(bit.IsSetForDevice);
            Assert.False(inverse.IsSetForDevice);
            // The bit's owner is the word, yet the set also finds the bit by id, because AddBit
            // puts it into both.
            Assert.Same(word, ((DataItemValueBase)bit).Owner);
            Assert.Same(bit, set.Find(TestBitsItem.BitId));
        }

        [Fact]
        public void Switching_a_bit_writes_its_position_into_the_compound_integer()
        {
            var set = new TestSet();
            var word = new TestBitsItem(set, 0x10);
            set.Add(word);
            word.CreateChildren();

            ((DataItemValueBase)word.Find(TestBitsItem.BitId)).Value = DataItemBitOnOff.EValue.On;
            // Switching the bit On ORs its mask 0x02 into the word, so 0x10 becomes 0x12; the 0x10
            // bit, which no item covers, is kept.
            Assert.Equal(0x10 | 0x02, word.ItemValue);

            // An inverse bit sets its position when it shows Off.
            ((DataItemValueBase)word.Find(TestBitsItem.InverseBitId)).Value = DataItemBitOnOff.EValue.Off;
            // Here the Off value adds 0x08, so 0x12 becomes 0x1A.
            Assert.Equal(0x10 | 0x02 | 0x08, word.ItemValue);
        }

        [Fact]
        public void Updating_the_children_sets_the_bits_from_a_value()
        {
            var set = new TestSet();
            var word = new TestBitsItem(set, 0);
            set.Add(word);
            word.CreateChildren();

            // 0x02 | 0x08 is 0x0A. Both masks are present, so both bits count as set for the
            // device, the inverse one included.
            word.UpdateChildren(0x02 | 0x08);

            Assert.True(((DataItemBitEnum)word.Find(TestBitsItem.BitId)).IsSetForDevice);
            Assert.True(((DataItemBitEnum)word.Find(TestBitsItem.InverseBitId)).IsSetForDevice);
        }

        [Fact]
        public void Rebuilt_bits_replace_the_old_ones_in_the_device_data()
        {
            var set = new TestSet();
            var word = new TestBitsItem(set, 0x02);
            set.Add(word);
            word.CreateChildren();
            DataItem oldBit = set.Find(TestBitsItem.BitId);

            // Rebuilding runs ClearChildren first. The set still holds three items, the word and
            // its two bits, and the bit found under BitId is the new object.
            word.CreateChildren();

            Assert.Equal(3, set.Count);
            Assert.NotSame(oldBit, set.Find(TestBitsItem.BitId));
        }

        [Fact]
        public void A_copy_of_a_compound_integer_owns_copies_of_its_bits()
        {
            var set = new TestSet();
            var word = new TestBitsItem(set, 0x02);
            set.Add(word);
            word.CreateChildren();

            var copy = (TestBitsItem)word.Clone();
            var copiedBit = copy.Find(TestBitsItem.BitId);

            // The copy holds two children of its own, each owned by the copy, and it compares
            // equal to the word.
            Assert.Equal(2, copy.Count);
            Assert.NotSame(word.Find(TestBitsItem.BitId), copiedBit);
            Assert.Same(copy, copiedBit.Owner);
            Assert.Equal(0, copy.CompareTo(word));
        }

        [Fact]
        public void An_item_is_unequal_to_null_and_an_enum_item_set_to_null_gets_back_its_read_value()
        {
            var bit = new TestBit(null, TestBitsItem.BitId, 1, true);
            // The bit was read as On and is then switched Off.
            bit.Value = DataItemBitOnOff.EValue.Off;

            // Setting null drops the change, so the bit shows its read value On again.
            bit.Value = null;

            Assert.False(bit.Equals((object)null));
            Assert.True(bit.IsSet);
        }

        [Fact]
        public void A_copied_set_keeps_bits_listed_before_their_compound_integer_in_that_integer()
        {
            var set = new TestSet();
            var word = new TestBitsItem(set, 0x02);
            // The children are created before the word is added. AddBit puts the bits into the set
            // first, so they are listed ahead of the word.
            word.CreateChildren();
            set.Add(word);

            var copy = (TestSet)set.Clone();
            DataItemValueBase copiedWord = copy.Find(word.Id);

            Assert.Equal(3, copy.Count);
            // Although the bits come before the word in the copy, each copied bit is owned by the
            // copied word, not by the original.
            Assert.Same(copiedWord, copy.Find(TestBitsItem.BitId).Owner);
            Assert.Same(copiedWord, copy.Find(TestBitsItem.InverseBitId).Owner);
        }
    }
}
