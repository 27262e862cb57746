/*
 * Describes input-validation rules for a class or property: symbol-count limits, value limits, a
 * mandatory flag, a mask type with an optional regular expression, and decimal and zero-fill
 * settings. The constructor fills in defaults, and CopyFrom transfers rules from another instance.
 * The static Create methods build an instance of a given checker type and can copy rules into it.
 * The derived checker classes rely on these to start from the base defaults.
 */
namespace Taldetec.Api.Common.Attributes
{
    using Data;
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class ValueCheckerAttribute : Attribute
    {
        private string _regexValue1Symbol = string.Empty;
        private string _regexValue = string.Empty;

        public int MinSymbols { get; set; }

        public int MaxSymbols { get; set; }

        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        public bool Mandatory { get; set; }

        public EMaskType MaskType { get; set; }

        /// <summary>
        /// Setting either regex form clears the other and switches MaskType to RegEx, so only one
        /// pattern is held at a time.
        /// </summary>
        public string RegexValue1Symbol
        {
            get { return _regexValue1Symbol; }
            set
            {
                _regexValue1Symbol = value;
                _regexValue = string.Empty;
                MaskType = EMaskType.RegEx;
            }
        }

        public string RegexValue
        {
            get { return _regexValue; }
            set
            {
                _regexValue = value;
                _regexValue1Symbol = string.Empty;
                MaskType = EMaskType.RegEx;
            }
        }

        public string EditMask { get; private set; }
        
        public int DecimalPlaces { get; set; }
        
        public bool ZeroFill { get; set; }

        /// <summary>
        /// IsBaseType and PositiveOnly are fixed at construction. PositiveOnly is only ever set
        /// true in this class, and CopyFrom transfers neither of them.
        /// </summary>
        public bool IsBaseType { get; protected set; }
        public bool PositiveOnly { get; private set; }

        #region BEHAVIOU

        /// <summary>
        /// Defaults allow 1 to 16 symbols, set DecimalPlaces to -1, and use no mask type and an
        /// empty edit mask.
        /// </summary>
        public ValueCheckerAttribute()
        {
            EditMask = string.Empty;
            PositiveOnly = true;
            IsBaseType = true;
            DecimalPlaces = -1;
            MinSymbols = 1;
            MaskType = EMaskType.None;
            MaxSymbols = 16;
        }

        public ValueCheckerAttribute(ValueCheckerAttribute other_) : this()
        {
            CopyFrom(other_);
        }

        /// <summary>
        /// Throws on a null type, or on a type that is neither ValueCheckerAttribute nor derived
        /// from it. The instance comes from the type's public parameterless constructor, and rules
        /// are copied in only when other_ is given.
        /// </summary>
        public static ValueCheckerAttribute Create(Type typeAttrValChk_, ValueCheckerAttribute other_ = null)
        {
            if (typeAttrValChk_ == null)
                throw new ArgumentNullException("typeAttrValChk_");

            var baseType = typeof(ValueCheckerAttribute);
            if (typeAttrValChk_ != baseType && !typeAttrValChk_.IsSubclassOf(baseType))
                throw new ArgumentException("Given type must be a ValueCheckerAttribute","typeAttrValChk_");

            ValueCheckerAttribute attr = Activator.CreateInstance(typeAttrValChk_) as ValueCheckerAttribute;
            if (attr != null && other_ != null)
            {
                attr.CopyFrom(other_);
            }
            return attr;
        }

        /// <summary>
        /// Typed wrapper; the cast matches because the type argument is itself the type being
        /// created.
        /// </summary>
        public static TValChkAttr Create<TValChkAttr>(ValueCheckerAttribute other_ = null) where TValChkAttr : ValueCheckerAttribute
        {
            var attrVal = Create(typeof(TValChkAttr), other_) as TValChkAttr;
            return attrVal;
        }

        public void CopyFrom(ValueCheckerAttribute other_)
        {
            if (other_ == null)
                return;

            MinSymbols = other_.MinSymbols;
            MaxSymbols = other_.MaxSymbols;
            DecimalPlaces = other_.DecimalPlaces;
            MinValue = other_.MinValue;
            MaxValue = other_.MaxValue;
            Mandatory = other_.Mandatory;
            MaskType = other_.MaskType;
            EditMask = other_.EditMask;
            ZeroFill = other_.ZeroFill;
            // The backing fields are copied directly so the regex setters cannot clear each
            // other's value or override the copied MaskType.
            _regexValue1Symbol = other_._regexValue1Symbol;
            _regexValue = other_._regexValue;
        }

        public override string ToString()
        {
            string res = string.Format("IsBaseType={0}, PositiveOnly={1}, ZeroFill={2}, DecimalPlaces={3}, EditMask={4}, RegexValue={5}, MinSymbols={6}, MinValue={7}, MaxSymbols={8}, MaxValue={9}, Mandatory={10}, MaskType={11}", IsBaseType, PositiveOnly, ZeroFill, DecimalPlaces, EditMask, RegexValue, MinSymbols, MinValue, MaxSymbols, MaxValue, Mandatory, MaskType);
            return res;
        }
        #endregion

        public enum ESecondaryValidation
        {
            OriginalValues,            
            AdditionalValues
            
        }
    }
}
