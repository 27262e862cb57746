/*
 * Holds a serial port's trimmed name, optional description and presence flag, and sorts, compares
 * and displays them. Ordering goes by name through one shared string comparer, then by description
 * ignoring case. Equality means a compare result of zero, so it follows the same rules. ToString
 * marks absent ports with a prefix.
 */
using System;
using System.Collections.Generic;

namespace Taldetec.Api.Gui.Forms.OptionForm {
    internal class ComPortInfo :
        IComparer<ComPortInfo>,
        IComparer<string>,
        IComparable<ComPortInfo>,
        IComparable<string>,
        IEquatable<ComPortInfo>,
        IEquatable<string> {
        /// <summary>
        /// One comparer instance, shared by every object, handles all name comparisons.
        /// </summary>
        private static readonly IComparer<string> MyComparer = new Taldetec.Api.Tools.StringTrailingNumbersComparer(true);
        private const string PortNotPresentPrefix = "!?";

        /// <summary>
        /// A port built from a name alone is marked absent and has an empty description.
        /// </summary>
        public ComPortInfo(string name_)
            :
                this(name_, string.Empty, false) {
        }

        public ComPortInfo(string name_, string description_, bool isPresent_ = true) {
            if (string.IsNullOrWhiteSpace(name_)) {
                // Whitespace-only names count as missing, so Name is never empty once constructed.
                throw new ArgumentNullException("name_");
            }

            Name = name_.Trim();

            if (string.IsNullOrWhiteSpace(description_)) {
                Description = string.Empty;
            } else {
                Description = description_.Trim();
            }

            IsPresent = isPresent_;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public bool IsPresent { get; set; }

        public int Compare(ComPortInfo own_, ComPortInfo other_) {
            // Nulls sort before any instance, and two nulls compare equal.
            if (own_ == null && other_ == null) {
                return 0;
            }

            if (own_ == null) {
                return -1;
            }

            if (other_ == null) {
                return 1;
            }

            var result = Compare(own_.Name, other_.Name);
            if (result == 0) {
                // When names tie, the description decides, so two "COM3" entries with different
                // descriptions are not equal.
                result = string.Compare(own_.Description, other_.Description, StringComparison.CurrentCultureIgnoreCase);
            }
            return result;
        }

        public int Compare(string ownName_, string otherName_) {
            var result = MyComparer.Compare(ownName_, otherName_);
            return result;
        }

        public int CompareTo(ComPortInfo other_) {
            return Compare(this, other_);
        }

        public int CompareTo(string otherName_) {
            return Compare(Name, otherName_);
        }

        /// <summary>
        /// IsPresent takes no part in equality or ordering.
        /// </summary>
        public bool Equals(ComPortInfo other_) {
            var result = CompareTo(other_);
            return result == 0;
        }

        /// <summary>
        /// Only the name is compared with the given string; the description is ignored.
        /// </summary>
        public bool Equals(string otherName_) {
            var result = CompareTo(otherName_);
            return result == 0;
        }

        public override string ToString() {
            var result = string.Empty;
            // Name "COM3", description "USB", absent gives "!?COM3 USB"; present gives "COM3 USB".
            if (!IsPresent) {
                result = PortNotPresentPrefix;
            }
            result += Name;

            if (!string.IsNullOrEmpty(Description)) {
                result += " " + Description;
            }

            return result;
        }
    }
}
