/*
 * Maps one bit of the integer container found under EDataItem.ImpComConfiguration to a two-value
 * display-unit enum, with a false bit becoming WattHour and a true bit becoming Joule. IsSet and
 * IsSet2 report whether the primary or second value is Joule. ToString and the nested translation
 * class both go through TranslateFunct, which renders the units as "kWh" or "J". CreateNewDataItem
 * does not build an instance. It looks up the item the configuration container already holds for
 * the requested Id.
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
    /// ReadOnly(true) is placed on the class itself, so property grids show every instance as
    /// read-only.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]       // In this case, this is REQUIRED because Hidden attribute does not work.
    [Editor(typeof(EnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DataItemBitDcDisplayUnitR : DataItemBitEnum, IDataCreator
    {
        /// <summary>
        /// This parameterless form has no collection and no category, and it delegates with bit
        /// position 6 and bit value false. The default value is therefore WattHour, marked not
        /// valid.
        /// </summary>
        private DataItemBitDcDisplayUnitR()
            : this(null,
                         6,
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
        public enum EDisplayUnit : int
        {
            /// <summary>
            /// Order matters here: the constructor casts false to 0 and true to 1, so WattHour must
            /// stay 0 and Joule must stay 1.
            /// </summary>
            WattHour,
            Joule,
        }
        /// <summary>
        /// The TranslateEnum attribute on EDisplayUnit binds the enum to this class, and this class
        /// hands TranslateFunct to the EnumTranslation base as its handler.
        /// </summary>
        private class TranslateNestedInternal : EnumTranslation<EDisplayUnit>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return TranslateFunct; }
            }
        }

        public DataItemBitDcDisplayUnitR(DataItemCollection itemCollection_,
                        int bitPosition_,
                        bool value_,
                        bool isValid_,
                        DataItemCategory category_)
            : base(itemCollection_, EDataItem.ImpComBitCfgDisplayUnit, bitPosition_,
        		(EDisplayUnit)(value_ ? 1 : 0), isValid_, category_)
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
                // The result is true only for Joule, that is, a set bit. A null Value, a null
                // EnumValue or WattHour all give false.
                if (Value != null && EnumValue != null && EnumValue.Equals(EDisplayUnit.Joule))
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
                // This runs the same Joule test on the second value, but it also requires
                // IsValue2Set. Without that flag the stored Value2 is ignored and false is
                // returned.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EDisplayUnit.Joule))
                {
                    bRet = true;
                }
                return bRet;
            }
        }

        // This is used to translate to a meaningful value.
        public static string TranslateFunct(EDisplayUnit value_)
        {
            // The strings are fixed literals and are not passed through ml_string, so they are the
            // same in every language.
            switch (value_)
            {
                case EDisplayUnit.WattHour:
                    return "kWh";
                case EDisplayUnit.Joule:
                    return "J";
                default:
                    // This branch is reached for any integer that is not a declared member, for
                    // example (EDisplayUnit)2.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override string ToString()
        {
            // Enum.ToObject does not check the range. An ItemValue of 2 becomes (EDisplayUnit)2,
            // and TranslateFunct then throws ArgumentOutOfRangeException.
            object o = Enum.ToObject(typeof(EDisplayUnit), ItemValue);

            var s = TranslateFunct((EDisplayUnit)o);
            return s;
        }

        /////////////////////////////////////////////////////////////////////////////////
        // DataItemBase
        public override string TranslatedName
        {
            get
            {
                return ml.ml_string(4019, "Display unit");
            }
        }

        /////////////////////////////////////////////////////////////////////////////////
        //
        // From IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters createParams_)
        {
            // With no owner collection there is nothing to search, so null is returned.
            if (createParams_.OwnerItems == null)
                return null;

            // The 'as' cast yields null when the ImpComConfiguration entry is missing or is not a
            // DataItemContainerInteger. In that case newDataItem stays null.
            var container = createParams_.OwnerItems.Find(EDataItem.ImpComConfiguration) as DataItemContainerInteger;
            DataItem newDataItem = null;
            if (container != null)
            {
                // This returns whatever the container already holds for the requested Id; no new
                // DataItemBitDcDisplayUnitR is constructed.
                newDataItem = container.Find(createParams_.Id);
            }
            return newDataItem;
        }
    }
}
