/*
 * Exposes one bit-position entry of the MBusSetupButtons integer container as a choice between
 * KiloWattHour and MegaWattHour, edited with a DevExpress combo box. IsSet and IsSet2 report
 * MegaWattHour in the primary or second value. ToString and the enum translation handler produce
 * "kWh" or "MWh" through TranslateFunct. CreateNewDataItem returns the container's existing item
 * for the requested Id instead of constructing one.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Tools;
using Taldetec.Data.DevExEditors;
using DevExpress.XtraEditors;
using ml = Taldetec.Plugins.Device.heat.ml;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceSetup
{
    /// <summary>
    /// The TaldetecEnumComboBoxEdit editor, registered against DevExpress ComboBoxEdit, is used
    /// here instead of the EnumEditor used by the sibling items.
    /// </summary>
    [Serializable]
    [Editor(typeof(TaldetecEnumComboBoxEdit), typeof(ComboBoxEdit))]
    public class DataItemBitHeatDsMeasurementUnitScaleKwh : DataItemBitEnum, IDataCreator
    {
        /// <summary>
        /// The default is bit position 2 holding KiloWattHour, not valid, with no collection or
        /// category.
        /// </summary>
        private DataItemBitHeatDsMeasurementUnitScaleKwh()
            : this(null, 2, EDisplayUnit.KiloWattHour, false, null)
        {

        }

        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EDisplayUnit : int
        {
            /// <summary>
            /// KiloWattHour is 0 and MegaWattHour is 1.
            /// </summary>
            KiloWattHour,
            MegaWattHour,
        }
        /// <summary>
        /// This class provides TranslateFunct as the EnumTranslation handler for EDisplayUnit.
        /// </summary>
        private class TranslateNestedInternal : EnumTranslation<EDisplayUnit>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return TranslateFunct; }
            }
        }

        /// <summary>
        /// The enum value goes to the base class unchanged, and no SetUIState call follows, unlike
        /// the configuration and IR items.
        /// </summary>
        public DataItemBitHeatDsMeasurementUnitScaleKwh(DataItemCollection itemCollection_,
                   int bitPosition_,
                   EDisplayUnit value_,
            bool valid_,
            DataItemCategory category_)
            : base(itemCollection_, EDataItem.HeatDsMeasurementUnitScale_Kwh, bitPosition_,
                   value_, valid_, category_)
        {

        }

        /////////////////////////////////////////////////////////////////////////////////
        // overrides DataItem
        public override bool IsSet
        {
            get
            {
                bool bRet = false;
                // This is true only for MegaWattHour with a non-null Value and EnumValue.
                // KiloWattHour gives false.
                if (Value != null && EnumValue != null && EnumValue.Equals(EDisplayUnit.MegaWattHour))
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
                // This checks MegaWattHour on the second value, but only while IsValue2Set is
                // true.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EDisplayUnit.MegaWattHour))
                {
                    bRet = true;
                }
                return bRet;
            }
        }

        public static string TranslateFunct(EDisplayUnit value_)
        {
            // The unit strings are literals and are not localized.
            switch (value_)
            {
                case EDisplayUnit.KiloWattHour:
                    return "kWh";
                case EDisplayUnit.MegaWattHour:
                    return "MWh";
                default:
                    // This is reached for values such as (EDisplayUnit)2 that have no member.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override string ToString()
        {
            // Enum.ToObject accepts any ItemValue. Anything other than 0 or 1 makes TranslateFunct
            // throw.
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
        public override string Description
        {
            get 
            {
                // The description comes from text number 9011, alongside the shared name text
                // 4019.
                return ml.ml_string(9011, "Selection of display unit as KWh or MWh");
            }
        }

        /////////////////////////////////////////////////////////////////////////////////
        //
        // From IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // OwnerItems must be set, since it is not null-checked. If MBusSetupButtons is absent
            // or of another type, the method returns null.
            var container = dataParams_.OwnerItems.Find(EDataItem.MBusSetupButtons) as DataItemContainerInteger;
            DataItem newDataItem = null;
            if (container != null)
            {
                // This returns the container's existing entry for the requested Id.
                newDataItem = container.Find(dataParams_.Id);
            }
            return newDataItem;
        }
    }
}
