/*
 * Exposes one bit of the ImpComConfiguration integer container as the heat-carrier choice, with a
 * false bit meaning Water and a true bit meaning GlycolMixture. IsSet and IsSet2 report a glycol
 * mixture in the primary or second value. TranslateFunct, which both ToString and the enum
 * translation handler use, returns localized names through ml_string. CreateNewDataItem finds the
 * existing item for the requested Id inside that container rather than creating one.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Tools;
using Taldetec.Data.Editors;
using ml = Taldetec.Plugins.Device.heat.ml;

namespace Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceConfiguration
{

    /// <summary>
    /// The ReadOnly attribute is applied to the whole class, so property grids present every
    /// instance as non-editable.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]       // In this case, this is REQUIRED because Hidden attribute does not work.
    [Editor(typeof(EnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DataItemBitDcHeatMediumR : DataItemBitEnum, IDataCreator
    {
        /// <summary>
        /// This parameterless form delegates with bit position 5, bit value false (Water), not
        /// valid, and no collection or category.
        /// </summary>
        private DataItemBitDcHeatMediumR()
            : this(null,
                         5,
                         false,
                         false,
                         null)
        {
        }

        /// <summary>
        /// All the items that can be listed in Bit List items here, with default ID,
        /// must be also listed in DataItemTemplateDevice. 
        /// The list there is used as a template/initializer for Bit List items.
        /// </summary>
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EHeatMedium : int
        {
            /// <summary>
            /// The constructor maps the bit with (EHeatMedium)(value_ ? 1 : 0). Water has to remain
            /// member 0 and GlycolMixture member 1, or the meaning of the bit flips.
            /// </summary>
            Water,
            GlycolMixture,
        }
        /// <summary>
        /// This class supplies TranslateFunct as the handler that EnumTranslation uses for
        /// EHeatMedium, which it is linked to by the TranslateEnum attribute.
        /// </summary>
        private class TranslateNestedInternal : EnumTranslation<EHeatMedium>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return TranslateFunct; }
            }
        }

        /// <summary>
        /// Only a bool reaches this constructor, so just the two members can ever be stored through
        /// it.
        /// </summary>
        public DataItemBitDcHeatMediumR(DataItemCollection itemCollection_,
                        int bitPosition_,
            bool value_,
            bool isValid_,
            DataItemCategory category_)
            : base(itemCollection_, EDataItem.ImpComBitCfgMedium, bitPosition_, (EHeatMedium)(value_ ? 1 : 0), isValid_, category_)
        {
            this.SetUIState(EUiState.UiCreated, true);
        }

        /////////////////////////////////////////////////////////////////////////////////
        // overrides DataItem
        public override bool IsSet
        {
            get
            {
                bool bRet = false;
                // The property is true only when both Value and EnumValue are non-null and the
                // member is GlycolMixture; Water yields false.
                if (Value != null && EnumValue != null && EnumValue.Equals(EHeatMedium.GlycolMixture))
                {
                    bRet = true;
                }
                return bRet;
            }
        }
        public override bool IsSet2
        {
            get
            {
                bool bRet = false;
                // The second value counts only while IsValue2Set is true. Otherwise the result is
                // false, whatever Value2 holds.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EHeatMedium.GlycolMixture))
                {
                    bRet = true;
                }
                return bRet;
            }
        }

        /// <summary>
        /// This is used to translate to a meaningful value.
        /// </summary>
        public static string TranslateFunct(EHeatMedium value)
        {
            // Unlike the display-unit bit, both names here go through ml_string, using text
            // numbers 9003 and 9004 with English text.
            switch (value)
            {
                case EHeatMedium.Water:
                    return ml.ml_string(9003, "Water");
                case EHeatMedium.GlycolMixture:
                    return ml.ml_string(9004, "Glycol mixture");
                default:
                    // Any value outside 0 and 1, for example (EHeatMedium)5, lands here and
                    // throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override string ToString()
        {
            // ItemValue is converted without a range check, so a value other than 0 or 1 makes the
            // following TranslateFunct call throw ArgumentOutOfRangeException.
            object o = Enum.ToObject(typeof(EHeatMedium), ItemValue);

            var s = TranslateFunct((EHeatMedium)o);
            return s;
        }

        /////////////////////////////////////////////////////////////////////////////////
        // DataItemBase
        public override string TranslatedName
        {
            get
            {
                // The name comes from the Taldetec.Api text table (number 89), not from the
                // plugin's own ml alias.
                return Taldetec.Api.ml.ml_string(89, "Heat carrier");
            }
        }

        /////////////////////////////////////////////////////////////////////////////////
        //
        // From IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams)
        {
            // OwnerItems is dereferenced without a null check, so the caller must supply it. A
            // container that is missing or of the wrong type makes the 'as' cast give null, and
            // the method then returns null.
            var container = dataParams.OwnerItems.Find(EDataItem.ImpComConfiguration) as DataItemContainerInteger;
            DataItem newDataItem = null;
            if (container != null)
            {
                // This hands back the item already stored under the requested Id in the container.
                newDataItem = container.Find(dataParams.Id);
            }
            return newDataItem;
        }
    }
}
