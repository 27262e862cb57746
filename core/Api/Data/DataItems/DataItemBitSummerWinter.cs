/*
 * Two-state bit item whose bit counts as set when the value is Summer. TranslateFunct turns each
 * state into a fixed English word. ToString uses it directly, and the nested translation class
 * hands the same function to the TranslateEnum attribute on EValue, so the display text and the
 * enum translation always agree.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.DataItems
{
    // Summer = 1 -> Daylightsaving time
    // Winter = 0 -> Standard time
    [Serializable]
    public abstract class DataItemBitSummerWinter : DataItemBitEnum
    {
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EValue
        {
            Winter      = 0,
            Summer      = 1,
        }

        protected DataItemBitSummerWinter(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, System.Enum value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, bitPosition_, value_, isValid_, category_)
        {
        }

        public static string TranslateFunct(EValue value_)
        {
            string retVal;

            switch (value_)
            {
                case EValue.Winter:
                    retVal = "Winter";
                    break;

                case EValue.Summer:
                    retVal = "Summer";
                    break;

                // Any number cast to EValue other than 0 or 1 lands here and throws.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return retVal;
        }

        public override string ToString()
        {
            // EnumValue is cast to EValue, so a Summer value gives "Summer" and a Winter value
            // gives "Winter".
            string retVal = TranslateFunct((EValue)EnumValue);
            return retVal;
        }

        public override bool IsSet
        {
            get
            {
                bool retVal = false;
                if (Value != null && EnumValue != null && EnumValue.Equals(EValue.Summer))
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
                // The second value is checked only when IsValue2Set is true; an unset second value
                // reports false.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EValue.Summer))
                {
                    retVal = true;
                }

                return retVal;
            }
        }

        private class TranslateNestedInternal : EnumTranslation<EValue>
        {
            protected override EnumTranslation<EValue>.TranslateEnum TranslateEnumHandler
            {
                get
                {
                    // Each get returns a new delegate to TranslateFunct.
                    return new EnumTranslation<EValue>.TranslateEnum(TranslateFunct);
                }
            }
        }
    }
}
