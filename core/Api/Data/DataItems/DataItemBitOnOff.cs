/*
 * Provides a single-bit data item that holds Off or On as EValue. The constructor maps a bool to
 * On or Off. TranslateFunct turns the value into the common Yes or No text, and both ToString and
 * the nested translation class registered through the TranslateEnum attribute use it. IsSet and
 * IsSet2 report whether the first or second value is On, treating missing values as not set.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.DataItems
{
    [Serializable]
    public abstract class DataItemBitOnOff : DataItemBitEnum
    {
        /// <summary>
        /// The attribute points at the private nested class, which routes enum translation through
        /// TranslateFunct.
        /// </summary>
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EValue
        {
            Off   = 0,
            On    = 1,
            // names the heat plugin (031) uses
            OFF = Off,
            ON = On,
        }
        
        protected DataItemBitOnOff()
            : this (null, EDataItem.None, 0, false, false, null)
        {
        }

        /// <summary>
        /// The bool maps to On or Off; the default constructor builds an Off item with no id.
        /// </summary>
        protected DataItemBitOnOff(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, bool value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, bitPosition_, value_ ? EValue.On : EValue.Off, isValid_, category_)
        {
        }

        /// <summary>
        /// OFF and ON share values with Off and On, so they translate the same way. Any other
        /// integer cast to EValue reaches the default branch.
        /// </summary>
        public static string TranslateFunct(EValue value_)
        {
            string retVal;

            switch (value_)
            {
                case EValue.Off:
                    retVal = CommonTexts.No;
                    break;

                case EValue.On:
                    retVal = CommonTexts.Yes;
                    break;

                default:
                    // Values outside Off and On cannot be translated and throw.
                    throw new ArgumentOutOfRangeException();
            }

            return retVal;
        }

        public override string ToString()
        {
            // Because this goes through TranslateFunct, a stored value other than 0 or 1 makes
            // ToString throw.
            string retVal = TranslateFunct((EValue)EnumValue);
            return retVal;
        }

        public override bool IsSet
        {
            get
            {
                bool retVal = false;
                // A missing Value or EnumValue yields false instead of an exception, and only an
                // exact match with On counts as set.
                if (Value != null && EnumValue != null && EnumValue.Equals(EValue.On))
                {
                    retVal = true;
                }

                return retVal;
            }
        }

        public override bool IsSet2
        {
            get
            {
                bool retVal = false;
                // The second value counts only when IsValue2Set is true.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EValue.On))
                {
                    retVal = true;
                }

                return retVal;
            }
        }

        private class TranslateNestedInternal : EnumTranslation<EValue>
        {
            /// <summary>
            /// Each read builds a new delegate that wraps TranslateFunct.
            /// </summary>
            protected override EnumTranslation<EValue>.TranslateEnum TranslateEnumHandler
            {
                get
                {
                    return new EnumTranslation<EValue>.TranslateEnum(TranslateFunct);
                }
            }
        }
    }
}
