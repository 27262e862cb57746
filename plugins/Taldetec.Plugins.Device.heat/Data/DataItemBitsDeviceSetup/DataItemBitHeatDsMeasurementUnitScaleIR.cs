/*
 * Reads one bit-position entry of the MBusSetupButtons integer container as a four-way energy
 * display unit (kWh, MWh, MJ, GJ). Unlike the configuration bits, the constructor takes the enum
 * value directly, so every member can be stored. IsSet and IsSet2 treat MegaWattHour and GigaJoule
 * as the set state. ToString and the translation handler produce fixed unit strings through
 * TranslateFunct. CreateNewDataItem returns the container's existing item for the requested Id.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Tools;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceSetup
{
    /// <summary>
    /// Browsable(false) keeps instances out of property browsers, and ReadOnly(true) makes them
    /// non-editable there as well.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    [Editor(typeof(EnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DataItemBitHeatDsMeasurementUnitScaleIR : DataItemBitEnum, IDataCreator
    {
        /// <summary>
        /// The defaults are bit position 2 and KiloWattHour, not valid, with no collection or
        /// category. This is the same bit position used by the Joule and Kwh variants, which also
        /// look up MBusSetupButtons.
        /// </summary>
        private DataItemBitHeatDsMeasurementUnitScaleIR()
            : this(null,
                   2,
                   EDisplayUnit.KiloWattHour,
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
            /// The members take the values KiloWattHour 0, MegaWattHour 1, MegaJoule 2 and
            /// GigaJoule 3.
            /// </summary>
            KiloWattHour,
            MegaWattHour,
            MegaJoule,
            GigaJoule
        }
        private class TranslateNestedInternal : EnumTranslation<EDisplayUnit>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return TranslateFunct; }
            }
        }

        /// <summary>
        /// The enum value is passed straight to the base class with no bool mapping, so all four
        /// members are accepted.
        /// </summary>
        public DataItemBitHeatDsMeasurementUnitScaleIR(DataItemCollection itemCollection_,
                       int bitPosition_,
                       EDisplayUnit value_,
            bool valid_,
            DataItemCategory category_)
            : base(itemCollection_, EDataItem.HeatDsMeasurementUnitScale_Ir, bitPosition_,
                   value_, valid_, category_)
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
                // The set state is the two odd members. MegaWattHour (1) or GigaJoule (3) gives
                // true, while KiloWattHour (0) or MegaJoule (2) gives false, as do a null Value or
                // a null EnumValue.
                if (Value != null && EnumValue != null && (EnumValue.Equals(EDisplayUnit.MegaWattHour) || EnumValue.Equals(EDisplayUnit.GigaJoule)))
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
                // This is the same two-member test on the second value, and it applies only when
                // IsValue2Set is true.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && (EnumValue2.Equals(EDisplayUnit.MegaWattHour) || EnumValue2.Equals(EDisplayUnit.GigaJoule)))
                {
                    bRet = true;
                }
                return bRet;
            }
        }

        public static string TranslateFunct(EDisplayUnit value_)
        {
            // All four results are fixed unit literals and are not localized.
            switch (value_)
            {
                case EDisplayUnit.KiloWattHour:
                    return "kWh";
                case EDisplayUnit.MegaWattHour:
                    return "MWh";
                case EDisplayUnit.MegaJoule:
                    return "MJ";
                case EDisplayUnit.GigaJoule:
                    return "GJ";
                default:
                    // This is reached for an undefined integer such as (EDisplayUnit)4.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override string ToString()
        {
            // An ItemValue outside 0–3 passes Enum.ToObject unchecked and then throws
            // ArgumentOutOfRangeException in TranslateFunct.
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
                // The name is a literal, so it is not translated, unlike the ml_string names of
                // the sibling items.
                return "display unit-IR";
            }
        }

        /////////////////////////////////////////////////////////////////////////////////
        //
        // From IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // OwnerItems must be non-null because it is dereferenced directly. A missing
            // MBusSetupButtons entry, or one that is not a DataItemContainerInteger, gives null
            // and hence a null result.
            var container = dataParams_.OwnerItems.Find(EDataItem.MBusSetupButtons) as 
                            DataItemContainerInteger;
            DataItem newDataItem = null;
            if (container != null)
            {
                // Whatever the container holds under the requested Id is returned unchanged.
                newDataItem = container.Find(dataParams_.Id);
            }
            return newDataItem;
        }
    }
}
