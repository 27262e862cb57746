/*
 * Numeric checker variants built on ValueCheckerAttribute. Each constructor first runs the base
 * defaults, then sets MaskType to Numeric and MinSymbols to 1, and each subclass marks itself as a
 * base type or not. The copy constructors run those defaults and then CopyFrom, so copied rules
 * replace the mask and limits while IsBaseType keeps the value the subclass set.
 */
namespace Taldetec.Api.Common.Attributes
{
    using Data;

    public class IntegerValueCheckerAttribute : ValueCheckerAttribute
    {
        /// <summary>
        /// This constructor is protected, so the class itself is created only through derived types
        /// or through its public copy constructor.
        /// </summary>
        protected IntegerValueCheckerAttribute()
        {
            MaskType = EMaskType.Numeric;
            MinSymbols = 1;
        }

        public IntegerValueCheckerAttribute(ValueCheckerAttribute other_) : this()
        {
            CopyFrom(other_);
        }

    }

    public class IntegerValueChecker1Attribute : IntegerValueCheckerAttribute
    {

        public IntegerValueChecker1Attribute()
        {
            IsBaseType = false;
        }

        public IntegerValueChecker1Attribute(ValueCheckerAttribute other_) : this()
        {
            CopyFrom(other_);
        }
    }

    public class IntegerValueCheckerMainAttribute : IntegerValueCheckerAttribute
    {

        public IntegerValueCheckerMainAttribute()
        {
            IsBaseType = true;
        }

        /// <summary>
        /// Unlike its siblings, this copy constructor accepts only a source of the same type.
        /// </summary>
        public IntegerValueCheckerMainAttribute(IntegerValueCheckerMainAttribute other_) : this()
        {
            CopyFrom(other_);
        }
    }

    public class IntegerValueChecker2Attribute : IntegerValueCheckerAttribute
    {
        public IntegerValueChecker2Attribute()
        {
            IsBaseType = false;
        }

        public IntegerValueChecker2Attribute(ValueCheckerAttribute other_) : this()
        {
            CopyFrom(other_);
        }
    }

    public class DoubleValueCheckerAttribute : ValueCheckerAttribute
    {
        public DoubleValueCheckerAttribute()
        {
            MaskType = EMaskType.Numeric;
            MinSymbols = 1;
            IsBaseType = true;
        }

        public DoubleValueCheckerAttribute(ValueCheckerAttribute other_) : this()
        {
            CopyFrom(other_);
        }

    }
}
