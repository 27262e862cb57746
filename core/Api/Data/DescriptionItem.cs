/*
 * Describes one named value for display: an enum id, a name, a text value, a unit, a validity flag
 * and optional child entries for expandable rows. All public constructors pass through the private
 * one, which rejects a null id and stores an empty unit instead of null. The value text is given
 * directly, or is the decimal text of a byte, or comes from an IDataExchange item via ToExString
 * (empty when the item is null). ToString joins name, value and unit with semicolons.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Data
{
    public class DescriptionItem
    {
        public Enum Id { get; private set; }
        /// <summary>
        /// Recomputed from Id on each read through the ToUInt32 extension.
        /// </summary>
        public uint IdNum { get { return Id.ToUInt32(true, 0U); } }
        public object Item { get; private set; }
        public string Name { get; private set; }
        public string Value { get; private set; }
        public string MeasureUnit { get; private set; }
        public bool Valid { get; private set; }

        public bool Expandable { get; set; }
        public IList<DescriptionItem> Children { get; set; }


        private DescriptionItem(Enum id_, string name_, IDataExchange item_, string value_, bool isValid_ = true, string measureUnit_ = null)
        {
            if (id_ == null)
            {
                throw new ArgumentNullException("id_");
            }

            Expandable = false;
            Children = null;
            Id = id_;
            Name = name_;
            Item = item_;
            Value = value_;
            Valid = isValid_;
            MeasureUnit = measureUnit_ ?? String.Empty;
        }


        /// <summary>
        /// Only this overload keeps a reference to the source item in Item; the other overloads
        /// leave Item null.
        /// </summary>
        public DescriptionItem(Enum id_, string name_, IDataExchange item_, bool isValid_ = true, string measureUnit_ = null)
            : this (id_, name_, item_, (item_ != null ? item_.ToExString() : string.Empty), isValid_, measureUnit_)
        {
        }

        public DescriptionItem(Enum id_, string name_, string value_, bool isValid_ = true, string measureUnit_ = null)
            : this(id_, name_, null, value_, isValid_, measureUnit_)
        {

        }

        public DescriptionItem(Enum id_, string name_, byte byteValue_, bool isValid_ = true, string measureUnit_ = null)
            : this(id_, name_, null, byteValue_.ToString(), isValid_, measureUnit_)
        {

        }

        public override string ToString()
        {
            string str = string.Format("{0};{1};{2}", Name, Value, MeasureUnit);

            return str;
        }
    }
}
