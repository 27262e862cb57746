/*
 * Presents one bit-position entry of the MBusSetupButtons integer container as a choice between
 * MegaJoule and GigaJoule, typed as an enum. IsSet and IsSet2 report GigaJoule in the primary or
 * second value. ToString and the enum translation handler turn values into "MJ" or "GJ" through
 * TranslateFunct. The name and description come from ml_string text numbers 4019 and 9010.
 * CreateNewDataItem returns the existing item for the requested Id from that container.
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
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.heat.Data.DataItemBitsDeviceSetup
{
    /// <summary>
    /// Unlike the IR variant, this class carries neither Browsable(false) nor ReadOnly(true).
    /// </summary>
    [Serializable]
    [Editor(typeof(EnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DataItemBitHeatDsMeasurementUnitScaleJoule : DataItemBitEnum, IDataCreator
    {
        /// <summary>
        /// This parameterless form delegates with bit position 2 and MegaJoule, not valid, with no
        /// collection and no category.
        /// </summary>
        private DataItemBitHeatDsMeasurementUnitScaleJoule()
            : this(null, 2, EDisplayUnit.MegaJoule, false, null)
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
            /// MegaJoule is 0 and GigaJoule is 1, so GigaJoule corresponds to a raw value of 1.
            /// </summary>
            MegaJoule,
            GigaJoule,
        }
        /// <summary>
        /// This class routes enum translation for EDisplayUnit to TranslateFunct, and it is tied to
        /// the enum by the TranslateEnum attribute.
        /// </summary>
        private class TranslateNestedInternal : EnumTranslation<EDisplayUnit>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return TranslateFunct; }
            }
        }

        /// <summary>
        /// Full constructor
        /// </summary>
        public DataItemBitHeatDsMeasurementUnitScaleJoule(DataItemCollection itemCollection_,
                       int bitPosition_,
                       EDisplayUnit value_,
            bool valid_,
            DataItemCategory category_)
            : base(itemCollection_, EDataItem.HeatDsMeasurementUnitScale_Mj,
                   bitPosition_, value_, valid_, category_)
        {

        }

        /////////////////////////////////////////////////////////////////////////////////
        // overrides DataItem
        public override bool IsSet
        {
            get
            {
                bool bRet = false;
                // This yields true only for GigaJoule with a non-null Value and EnumValue.
                // MegaJoule gives false.
                if (Value != null && EnumValue != null && EnumValue.Equals(EDisplayUnit.GigaJoule))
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
                // The GigaJoule test is applied to the second value, and only when IsValue2Set is
                // true.
                if (IsValue2Set && Value2 != null && EnumValue2 != null && EnumValue2.Equals(EDisplayUnit.GigaJoule))
                {
                    bRet = true;
                }
                return bRet;
            }
        }

        public static string TranslateFunct(EDisplayUnit value_)
        {
            // Both units are returned as fixed literals, while the item name and description are
            // localized.
            switch (value_)
            {
                case EDisplayUnit.MegaJoule:
                    return "MJ";
                case EDisplayUnit.GigaJoule:
                    return "GJ";
                default:
                    // This throws for any non-member, such as (EDisplayUnit)2.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override string ToString()
        {
            // ItemValue is not range-checked by Enum.ToObject. For example, 3 becomes
            // (EDisplayUnit)3, and TranslateFunct throws ArgumentOutOfRangeException.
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
                // This uses the same text number 4019 as the Kwh variant and the configuration
                // display-unit bit.
                return ml.ml_string(4019, "Display unit");
            }
        }

        public override string Description
        {
            get 
            {
                return ml.ml_string(9010, "Selection of display unit as MJ or GJ");
            }
        }
        /////////////////////////////////////////////////////////////////////////////////
        //
        // From IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // A null OwnerItems is not guarded against. A lookup miss or a container of another
            // type results in null.
            var container = dataParams_.OwnerItems.Find(EDataItem.MBusSetupButtons) as DataItemContainerInteger;
            DataItem newDataItem = null;
            if (container != null)
            {
                // The item already held under the requested Id is returned, not a new instance.
                newDataItem = container.Find(dataParams_.Id);
            }
            return newDataItem;
        }
    }
}
