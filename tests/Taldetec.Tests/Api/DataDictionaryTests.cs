/*
 * Checks the rules of DataValueDictionary through TestValues. Lookups ignore letter case but keep
 * the spelling a key was stored with. Adding an equal value again raises no event and leaves
 * IsModified alone, while a changed value replaces the entry under the new spelling. Values are
 * held as text, and equality and ordering look at that text and at the modified flag.
 */
namespace Taldetec.Tests.Api
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    /// <summary>
    /// Key-value stores of the data area (settings of plugins and devices): keys are not
    /// case-sensitive, changes are reported only when a value really changes.
    /// </summary>
    public class DataDictionaryTests
    {
        [Fact]
        public void A_key_is_found_whatever_its_letter_case()
        {
            var values = new TestValues();
            values.Add("Port", "COM1");

            Assert.Equal("COM1", values.GetValue("PORT"));
            Assert.Equal("Port", values.GetKey("port"));
            Assert.True(values.ContainsKey("pOrT"));
        }

        [Fact]
        public void Adding_an_equal_value_again_changes_nothing()
        {
            var values = new TestValues();
            values.Add("Port", "COM1");
            // Cleared here so the checks below show that the repeated Add sets nothing.
            values.IsModified = false;
            int events = 0;
            values.ElementChanged += (s_, ok_, ov_, nk_, nv_) => events++;

            // The value is the same but the key is spelled differently; the stored key "Port"
            // stays.
            values.Add("PORT", "COM1");

            Assert.Equal(0, events);
            Assert.False(values.IsModified);
            Assert.Equal(new List<string> { "Port" }, values.Keys);
        }

        [Fact]
        public void A_changed_value_replaces_the_entry_under_the_new_spelling()
        {
            var values = new TestValues();
            values.Add("Port", "COM1");
            string oldKey = null;
            // Records the key the entry had before the change, which the event passes as its
            // second argument.
            values.ElementChanged += (s_, ok_, ov_, nk_, nv_) => oldKey = ok_;

            values.Add("PORT", "COM2");

            Assert.Equal("Port", oldKey);
            Assert.Equal(new List<string> { "PORT" }, values.Keys);
            Assert.Equal("COM2", values.GetValue("port"));
            Assert.True(values.IsModified);
        }

        [Fact]
        public void Set_and_reading_never_create_a_key()
        {
            var values = new TestValues();

            // Set only changes an existing key: here it returns false and adds nothing, and
            // reading a missing key gives null. Only the indexer setter creates a key, and it
            // stores 9600 as the text "9600".
            Assert.False(values.Set("Baud", 9600));
            Assert.Null(values["Baud"]);
            Assert.Equal(0, values.Count);

            values["Baud"] = 9600;
            Assert.Equal("9600", values.GetValue("baud"));
        }

        [Fact]
        public void Enum_values_are_kept_as_their_number()
        {
            // An enum is written as its number, so Tuesday becomes "2", and null becomes the empty
            // string.
            Assert.Equal("2", TestValues.ValueToString(DayOfWeek.Tuesday));
            Assert.Equal(string.Empty, TestValues.ValueToString(null));
        }

        [Fact]
        public void Stores_are_equal_with_the_same_text_content_and_modified_state()
        {
            var numbers = new TestValues();
            numbers.Add("a", 5);
            var texts = new TestValues();
            texts.Add("a", "5");
            numbers.IsModified = false;
            texts.IsModified = false;

            // The number 5 and the text "5" are both stored as "5", so the two stores are equal.
            Assert.True(numbers.Equals(texts));

            numbers.IsModified = true;
            Assert.False(numbers.Equals(texts));
            // With equal text, the modified store sorts after the unmodified one.
            Assert.True(numbers.CompareTo(texts) > 0);
        }
    }
}
