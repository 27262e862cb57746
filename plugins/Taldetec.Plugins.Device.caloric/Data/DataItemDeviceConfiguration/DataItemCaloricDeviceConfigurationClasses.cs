/*
 * Caloric device configuration is modelled here as an integer data item whose low bits become
 * child bit items, in a read-only variant (CaloricUserBitsR) and an internal-write variant
 * (CaloricUserBitsIW). The caloric device data collection is also defined here, and it checks the
 * items together. Each CreateFromString turns a DbString into an int through the type converter
 * registered for its class, builds the container and then calls CreateChildren, which picks a bit
 * item class for each known mask. Validate first checks every value item on its own and stops at
 * the first cancel, then runs cross-item checks that share one ref flag, any of which can set it
 * to false. Items that break a rule are also marked erroneous.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Common.Attributes;
using static Taldetec.Api.Core.Cloneable;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration;
using Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Common.Data.DataItemBitsDeviceConfiguration;
using Taldetec.Api.Common;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.Categories;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration
{
    /// <summary>
    /// Read-only configuration container with Id CaloricUserBitsR; its constructor also puts the
    /// item into the read-only UI state.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemCaloricDeviceConfigurationR : DataItemCaloricDeviceConfigurationBase
    {
        /// <summary>
        /// Builds an empty item with no collection, value 0, not valid and no category.
        /// </summary>
        private DataItemCaloricDeviceConfigurationR()
            : this(null, 0x0000, false, null)
        {
        }

        public DataItemCaloricDeviceConfigurationR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_) :
            base(itemCollection_, EDataItem.CaloricUserBitsR, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Returns null when the converter yields null; otherwise it builds the container and its
        /// bit children. A non-null result that is not a boxed int makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static DataItemCaloricDeviceConfigurationR CreateFromString(
            DbString sValue_,
            DataItemCollection icollection_,
            bool isValid_,
            DataItemCategory category_,
            DataItemDependencies dependencies_)
        {
            DataItemCaloricDeviceConfigurationR retVal = null;
            var type = typeof(DataItemCaloricDeviceConfigurationR);
            var tc = TypeDescriptor.GetConverter(type);
            // The converter comes from TypeDescriptor for this exact type, so parsing follows
            // whatever converter is attached to DataItemCaloricDeviceConfigurationR.
            var retValConversion = tc.ConvertFrom(sValue_);
            if (retValConversion != null)
            {
                var retValInt = (int)retValConversion;
                retVal = new DataItemCaloricDeviceConfigurationR(
                    icollection_,
                    retValInt,
                    isValid_,
                    category_);
                // Children are built only after construction, because CreateChildren reads
                // ItemValue, Valid, Category and ReadOnly from the finished item.
                retVal.CreateChildren(dependencies_);
            }
            return retVal;
        }
    }


    /// <summary>
    /// Shared base of the R and IW containers: it holds the configuration as an int and exposes its
    /// bits as DataItemBitEnum children created in CreateChildren.
    /// </summary>
    public abstract class DataItemCaloricDeviceConfigurationBase : DataItemDeviceConfigurationBase
    {
        protected DataItemCaloricDeviceConfigurationBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_) :
            base(itemCollection_, id_, value_, valid_, category_)
        {
        }

        /// <summary>
        /// Rebuilds all children from ItemValue by walking bit positions 0 to 15 with a mask that
        /// doubles each step. Masks 0x0008, 0x2000, 0x4000 and 0x8000 match no case and get no
        /// child. Example: ItemValue 0x0005 gives wheel counter behaviour set, dual sensor clear
        /// and sleep mode set.
        /// </summary>
        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            // Existing children are removed first, so a repeated call does not add a second set of
            // bits.
            ClearChildren();

            int mask = 1;
            for (int pos = 0; pos < 16; ++pos)
            {
                DataItemBitEnum dataItemBit = null;
                // The flag is true when the masked value is non-zero; at position 15 the mask is
                // 0x8000, which is still positive in an int.
                bool bitIsSet = (ItemValue & mask) > 0;

                switch (mask)
                {
                    case 0x0001:
                        {
                            dataItemBit = new DataItemBitDcWheelCounterBehaviorW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0002:
                        {
                            // The writable dual sensor bit is chosen only when the container is
                            // not ReadOnly, dependencies_ is given, and key 1 holds a value above
                            // 0. In every other case, including a null dependencies_, the
                            // read-only variant is used.
                            if ((!ReadOnly) && (null != dependencies_) && (dependencies_.ContainsKey(1)) && (0 < dependencies_[1]))
                            {
                                dataItemBit = new DataItemBitDcDualSensorW(ItemCollection, pos, bitIsSet, Valid, Category);
                            }
                            else
                            {
                                dataItemBit = new DataItemBitDcDualSensorR(ItemCollection, pos, bitIsSet, Valid, Category);
                            }
                            break;
                        }

                    case 0x0004:
                        {
                            dataItemBit = new DataItemBitDcSleepModeW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0010:
                        {
                            dataItemBit = new DataItemBitDcSingleSensorWithStartW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0020:
                        {
                            dataItemBit = new DataItemBitDcInstallOnSabotageContactW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0040:
                        {
                            dataItemBit = new DataItemBitDcSabotageContactOnW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0080:
                        {
                            dataItemBit = new DataItemBitDcSuppressBatteryWarningW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0100:
                        {
                            dataItemBit = new DataItemBitDcSummerWinterAnalyseW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0200:
                        {
                            dataItemBit = new DataItemBitDcSummerValuesW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0400:
                        {
                            dataItemBit = new DataItemBitDcShowPlainTextOpenW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x0800:
                        {
                            dataItemBit = new DataItemBitDcSuppressValueDuringErrorW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }

                    case 0x1000:
                        {
                            dataItemBit = new DataItemBitDcSuppressDisplayOfKValueW(ItemCollection, pos, bitIsSet, Valid, Category);
                            break;
                        }
                }

                // Each created bit becomes a child. Some bits are also registered straight into
                // the surrounding ItemCollection, but only when that collection exists.
                if (null != dataItemBit)
                {
                    Add(dataItemBit);
                    if (null != ItemCollection)
                    {
                        // Only the IW container registers its sensor-mode bits (the six sensor Ids
                        // below) into the collection. The R container keeps them as children only.
                        if (EDataItem.CaloricUserBitsIW == Id)
                        {
                            if ((EDataItem.CaloricSingleSensorWithStart  == dataItemBit.Id) ||
                                (EDataItem.CaloricSensorWithStartOnly    == dataItemBit.Id) ||
                                (EDataItem.CaloricSingleSensorOnly       == dataItemBit.Id) ||
                                (EDataItem.CaloricDualSensorWithStart    == dataItemBit.Id) ||
                                (EDataItem.CaloricDualSensor             == dataItemBit.Id) ||
                                (EDataItem.CaloricDualSensorOrigin       == dataItemBit.Id))
                            {
                                ItemCollection.Add(dataItemBit);
                            }
                        }

                        // A bit whose Id is CaloricModeFlags is registered in the collection
                        // whatever the container Id.
                        if (EDataItem.CaloricModeFlags == dataItemBit.Id)
                        {
                            ItemCollection.Add(dataItemBit);
                        }
                    }
                }

                mask <<= 1;
            }
        }

        public override void CreateValue()
        {
            base.CreateCommonValue();
        }

        /// <summary>
        /// Starts from the base comparison. When obj_ has exactly the same runtime type, the result
        /// is replaced by a comparison of bits 0 to 12 only (mask 0x1FFF), which are the bits
        /// CreateChildren maps. Example: 0x2005 against 0x0005 gives 0. obj_ must not be null,
        /// because GetType is called on it.
        /// </summary>
        public override int CompareTo(object obj_)
        {
            int retVal = base.CompareTo(obj_);
            if (GetType() == obj_.GetType())
            {
                var bitsContainer = obj_ as DataItemContainerInteger;
                if (null != bitsContainer)
                {
                    // Compare only caloric options
                    retVal = (ItemValue & 0x00001FFF).CompareTo(bitsContainer.ItemValue & 0x00001FFF);
                }
            }
            return retVal;
        }

        public override string TranslatedName
        {
            get
            {
                return "Device Configuration";
            }
        }

        /// <summary>
        /// Swaps the two dual sensor bit forms: a new CaloricDualSensor bit replaces the existing
        /// CaloricDualSensorOrigin child, and the other way round. A null argument throws
        /// ArgumentNullException. Any other Id, or a missing counterpart child, throws
        /// InvalidConstraintException.
        /// </summary>
        public void ReplaceSensorBit(DataItemBitEnum diValueNew_)
        {
            if (null == diValueNew_)
            {
                throw new ArgumentNullException("diValueNew_");
            }

            DataItemBitEnum replaceItem;
            if (EDataItem.CaloricDualSensor == diValueNew_.Id)
            {
                replaceItem = Find<DataItemBitEnum>(EDataItem.CaloricDualSensorOrigin);
            }
            else if (EDataItem.CaloricDualSensorOrigin == diValueNew_.Id)
            {
                replaceItem = Find<DataItemBitEnum>(EDataItem.CaloricDualSensor);
            }
            else throw new System.Data.InvalidConstraintException(@"We could use dual sensor bit only");

            if (null != replaceItem)
            {
                Replace(replaceItem, diValueNew_);
            }
            else throw new System.Data.InvalidConstraintException("'Inverse' dual sensor bit is not found");
        }
    }


    /// <summary>
    /// Internal-write configuration container with Id CaloricUserBitsIW, hidden from property
    /// browsing. Its constructor sets the Text UI state to false.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    public class DataItemCaloricDeviceConfigurationIW : DataItemCaloricDeviceConfigurationBase
    {
        /// <summary>
        /// Builds an empty item with no collection, value 0, not valid and no category.
        /// </summary>
        private DataItemCaloricDeviceConfigurationIW()
            : this(null, 0x0000, false, null)
        {
        }

        public DataItemCaloricDeviceConfigurationIW(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_) :
            base(itemCollection_, EDataItem.CaloricUserBitsIW, value_, valid_, category_)
        {
            SetUIState(EUiState.Text, false);
        }

        /// <summary>
        /// Clones through the base. In Force clone mode it turns this item's
        /// CaloricDualSensorOrigin bit into a writable DataItemBitDcDualSensorW inside the clone,
        /// keeping bit position, value (cast to ESensorValue), validity and category.
        /// </summary>
        protected override object Clone(int cloneLevel_)
        {
            DataItemCaloricDeviceConfigurationBase retVal = null;
            retVal = (DataItemCaloricDeviceConfigurationBase)base.Clone(cloneLevel_);

            if (ECloneMode.Force == CloneMode)
            {
                var originItem = (DataItemBitEnum)Find(EDataItem.CaloricDualSensorOrigin);
                if (null != originItem)
                {
                    var convertedItem = new DataItemBitDcDualSensorW(ItemCollection, originItem.BitPosition, (DataItemBitDcDualSensorBase.ESensorValue)originItem.EnumValue, originItem.Valid, originItem.Category);
                    retVal.Replace(originItem, convertedItem);

                    // The new bit's Owner must point at the clone, because CheckBitsOwners
                    // requires the owner found in the collection to be that exact instance.
                    convertedItem.Owner = retVal;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Works like the R variant but builds an IW container. Here CreateChildren also registers
        /// the sensor-mode bits in icollection_ when it is not null.
        /// </summary>
        public static DataItemCaloricDeviceConfigurationIW CreateFromString(
            DbString sValue_,
            DataItemCollection icollection_,
            bool isValid_,
            DataItemCategory category_,
            DataItemDependencies dependencies_)
        {
            DataItemCaloricDeviceConfigurationIW retVal = null;
            var type = typeof(DataItemCaloricDeviceConfigurationIW);
            var tc = TypeDescriptor.GetConverter(type);
            var retValConversion = tc.ConvertFrom(sValue_);
            if (retValConversion != null)
            {
                var retValInt = (int)retValConversion;
                retVal = new DataItemCaloricDeviceConfigurationIW(
                    icollection_,
                    retValInt,
                    isValid_,
                    category_);
                retVal.CreateChildren(dependencies_);
            }
            return retVal;
        }
    }



    partial class DeviceDataItemsCaloric : DeviceDataItems
    {
        public override string TranslatedName
        {
            get
            {
                return "caloric device data";
            }
        }


        /// <summary>
        /// Returns null when the stored AlbatrosId is not an AlbatrosIdCaloric.
        /// </summary>
        public AlbatrosIdCaloric AlbatrosIdSpecific
        {
            get
            {
                return AlbatrosId as AlbatrosIdCaloric;
            }
        }

        /// <summary>
        /// Reads the dual sensor bit, in either its origin or its current form, from the
        /// configuration container. It throws ArgumentException when the container or the bit is
        /// missing, so callers must only use it once the configuration has been loaded.
        /// </summary>
        private bool IsDualSensorMode
        {
            get
            {
                var deviceCfg = GetDeviceConfig() as DataItemCaloricDeviceConfigurationBase;
                if (null == deviceCfg)
                {
                    throw new ArgumentException("DeviceConfigurationBitsContainer is not found");
                }

                var bit = deviceCfg.FindAnyOf(EDataItem.CaloricDualSensorOrigin, EDataItem.CaloricDualSensor) as DataItemBitEnum;
                if (null == bit)
                {
                    throw new ArgumentException("DualSensorBit is not found");
                }

                bool retVal = bit.IsSet;
                return retVal;
            }
        }

        /// <summary>
        /// Uses device id 0.
        /// </summary>
        public DeviceDataItemsCaloric()
            : this(0)
        {
        }

        /// <summary>
        /// Passes plugin id 4 to the private constructor.
        /// </summary>
        public DeviceDataItemsCaloric(int deviceId_)
            : this(4, deviceId_)
        {
        }

        /// <summary>
        /// Field initializers run before the constructor body, so all categories exist when
        /// AddCategory is called below.
        /// </summary>
        public readonly DataItemCategory CategoryTest = new CategoryTest();
        public readonly DataItemCategory CategoryRadioSettings = new CategoryRadioSettings();
        readonly DataItemCategory CategoryHeatingDeviceValues = new CategoryHeatingDeviceValues();
        public readonly DataItemCategory CategoryDeviceInfo = new CategoryDeviceInfo();
        public readonly DataItemCategory CategoryConsumptionValuesAn = new CategoryConsumptionValuesAn();
        public readonly DataItemCategory CategoryActualValues = new CategoryActualValues();
        readonly DataItemCategory CategoryMaximumValues = new CategoryMaximumValues();
        public readonly DataItemCategory CategoryStatisticValues = new CategoryStatisticValues();
        readonly DataItemCategory CategoryParamData = new CategoryParamData();
        readonly DataItemCategory CategoryParameterizingSommerWinterAnalyze = new CategoryParamSummerWinterAnalyze();
        public readonly DataItemCategory CategoryWalkByInfo = new CategoryWalkByInfo();
        public readonly DataItemCategory CategoryWirelessInfo = new CategoryWirelessInfo();

        /// <summary>
        /// Sets the caloric-specific AlbatrosId, then registers the categories in the order listed
        /// here.
        /// </summary>
        DeviceDataItemsCaloric(int pluginId_, int deviceId_)
            : base(pluginId_, deviceId_)
        {
            AlbatrosId = new AlbatrosIdCaloric();


            AddCategory(CategoryTest);
            AddCategory(CategoryRadioSettings);
            AddCategory(CategoryHeatingDeviceValues);
            AddCategory(CategoryDeviceInfo);
            AddCategory(CategoryConsumptionValuesAn);
            AddCategory(CategoryActualValues);
            AddCategory(CategoryMaximumValues);
            AddCategory(CategoryStatisticValues);
            AddCategory(CategoryParamData);
            AddCategory(CategoryParameterizingSommerWinterAnalyze);
            AddCategory(CategoryWalkByInfo);
            AddCategory(CategoryWirelessInfo);
        }

        /// <summary>
        /// <para>
        /// We want to ensure, that every DataItem that must be written and has a bits owner finds that same owner in the collection.
        /// </para>
        /// <para>
        /// If any checks fails, the DataItem is marked erroneous,
        /// so that DataItem is highlighted during presentation. By setting ret_ to false check fails.
        /// </para>
        /// </summary>
        /// <param name="ret_">if false, check fails.</param>
        /// <param name="evArgs_"></param>
        protected virtual void CheckBitsOwners(ref bool ret_, CancelEventArgs evArgs_)
        {
            // Only items that must be written and have an Owner are checked. The reference test
            // also catches an owner that has the right Id but is a different instance, for example
            // a container replaced by a copy.
            foreach (DataItem di in Items)
            {
                if (!di.MustBeWritten()) continue;

                var diNested = di as DataItemValueBase;
                if ((null == diNested) || (null == diNested.Owner)) continue;

                var diParent = Find(diNested.Owner.Id);
                if (null == diParent)
                {
                    di.MarkErroneous("Bit inserted in container has no bits owner");
                    ret_ = false;
                    continue;
                }
                if (!ReferenceEquals(diParent, diNested.Owner))
                {
                    di.MarkErroneous("Bits owner is not the same as inserted in the container.");
                    ret_ = false;
                }
            }
        }

        /// <summary>
        /// Applies only when the radio system is walk-by only; a missing radio system skips the
        /// check entirely. The rule: if the cut-off date holds its special value and monthly
        /// walk-by is not set, the configuration is rejected.
        /// </summary>
        void CheckCutOffDateDependency(ref bool ret_, CancelEventArgs evArgs_)
        {
            var radioSystem = Find(EDataItem.CaloricRadioSystem, EDataItem.CaloricRadioSystemW) as DataItemBitsRFRadioSystem;
            var cutoffDateBit = Find(EDataItem.ActualCutoffDate) as DataItemActualCutoffDateW;
            var monthlyWalkBy = GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;

            // Both blocks below test the same pair of conditions, so when the rule is broken both
            // the walk-by mode item and the cut-off date item get marked, each with its own
            // message. A missing item skips the marking for that item.
            if ((null != radioSystem) && radioSystem.IsRadioSystemWalkByOnly)
            {
                if (cutoffDateBit != null)
                {
                    if (cutoffDateBit.ItemValue.IsSpecialValue)
                    {
                        if (null != monthlyWalkBy)
                        {
                            if (!monthlyWalkBy.IsSet)
                            {
                                string eMsg = MultiLangBase<ml>.ml_string(4023, "Yearly mode is not allowed when cut off date is not set");
                                monthlyWalkBy.MarkErroneous(eMsg);
                                ret_ = false;
                            }
                        }
                    }
                }

                if (null != monthlyWalkBy)
                {
                    if (!monthlyWalkBy.IsSet)
                    {
                        if (cutoffDateBit != null)
                        {
                            if (cutoffDateBit.ItemValue.IsSpecialValue)
                            {
                                string eMsg = MultiLangBase<ml>.ml_string(4024, "It is not allowed to clear cut off date in Walkby yearly mode");
                                cutoffDateBit.MarkErroneous(eMsg);
                                ret_ = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True unless the device is in dual sensor mode without a far sensor. Example: dual mode
        /// with farSensorPresent_ false gives false, and only then is the KC2F/KCHF ratio checked.
        /// It can throw through IsDualSensorMode.
        /// </summary>
        bool IsKc2FMustBeEqualsKchf(bool farSensorPresent_)
        {
            bool retVal = !IsDualSensorMode || farSensorPresent_;
            return retVal;
        }

        /// <summary>
        /// Rounds to two decimals, with halves rounded away from zero, then formats with the
        /// current UI culture. Example: 0.125 becomes 0.13 and prints as "0.13" or "0,13" depending
        /// on culture.
        /// </summary>
        protected String Convert2String(double value_)
        {
            value_ = Math.Round(value_, 2, MidpointRounding.AwayFromZero);
            return value_.ToString(CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// When this collection has no algorithm control item, the value and validity are copied
        /// from devData_ into a new read-only DataItemAlgorithmControlIR with no category. The base
        /// then adds any other missing items.
        /// </summary>
        public override void AddMissingItems(DeviceDataItemsSet devData_)
        {
            var bitCfg = FindAnyOf(EDataItem.CaloricAlgorithmControlIW, EDataItem.CaloricAlgorithmControlIR) as DataItemAlgorithmControlBase;
            if (null == bitCfg)
            {
                if (null != devData_)
                {
                    bitCfg = devData_.FindAnyOf(EDataItem.CaloricAlgorithmControlIW, EDataItem.CaloricAlgorithmControlIR) as DataItemAlgorithmControlBase;
                    if (null != bitCfg)
                    {
                        var retVal = new DataItemAlgorithmControlIR(ItemCollection, bitCfg.ItemValue, bitCfg.Valid, null);
                        Add(retVal);
                    }
                }
            }
            base.AddMissingItems(devData_);
        }

        /// <summary>
        /// Checks the weighting factors, but only items that must be written. KCHF must lie in
        /// 0.8..1.67 and KC2F in 0.8..3.57. Unless mustBeEqualsKchf, KC2F/KCHF must lie between 1.0
        /// and 3.99996948242188; a value equal to either bound passes.
        /// </summary>
        void CheckWHEModeBase(ref bool ret_, bool farSensorPresent_)
        {
            var kchf = FindAnyOf(EDataItem.CaloricWeightingFactorKchfW, EDataItem.CaloricWeightingFactorKchfR) as DataItemWeightingFactorKchfBase;
            var kc2f = FindAnyOf(EDataItem.CaloricWeightingFactorKc2fW, EDataItem.CaloricWeightingFactorKc2fR) as DataItemWeightingFactorKcBase;
            // The ratio check is needed only when the two factors are not required to be equal.
            bool mustBeEqualsKchf = IsKc2FMustBeEqualsKchf(farSensorPresent_);

            // A missing KCHF always fails the check.
            if (null != kchf)
            {
                if (kchf.MustBeWritten())
                {
                    if ((kchf.ItemValue < 0.8)
                        || (kchf.ItemValue > 1.67))
                    {
                        string text = MultiLangBase<ml>.ml_string(10005, "Weighting Factor KCHF {0:0.00} is out of range {1:0.00}..{2:0.00}");
                        var eMsg = String.Format(text,
                            // {0:0.00}
                                    kchf.Value,
                            // {1:0.00}
                                    0.8,
                            // {2:0.00}
                                    1.67);

                        kchf.MarkErroneous(eMsg);
                        ret_ = false;
                    }

                    if (!mustBeEqualsKchf)
                    {
                        if (null != kc2f)
                        {
                            // Example: KCHF 1.2 and KC2F 3.0 give 2.5, which passes. KC2F 1.0
                            // gives about 0.83, which fails.
                            double divKc2fKchf = kc2f.ItemValue / kchf.ItemValue;
                            if (1.0 > divKc2fKchf

                                || 3.99996948242188 < divKc2fKchf)
                            {
                                string text = MultiLangBase<ml>.ml_string(10006, "Weighting Factor KCHF {0:0.00} and Weighting Factor KC2F {1:0.00} doesn't have the correct values. ({2:0.00} <= KC2F/KCHF < {3:0.00})");
                                var eMsg = String.Format(text,
                                    // {0:0.00}
                                            kchf.Value,
                                    // {1:0.00}
                                            kc2f.Value,
                                    // {2:0.00}
                                            1.0,
                                    // {3:0.00}
                                            3.99996948242188);

                                kchf.MarkErroneous(eMsg);
                                ret_ = false;
                            }
                        }
                        else
                        {
                            // if one sensor only, kc2f must be present
                            if (!farSensorPresent_)
                            {
                                ret_ = false;
                            }
                        }
                    }
                }
            }
            else
            {
                ret_ = false;
            }


            // The second block mirrors the first so that KC2F is marked as well. The ratio is
            // checked again here, but only when KC2F itself must be written.
            if (null != kc2f)
            {
                if (kc2f.MustBeWritten())
                {
                    if ((kc2f.ItemValue < 0.8)
                        || (kc2f.ItemValue > 3.57))
                    {
                        string text = MultiLangBase<ml>.ml_string(10007, "Weighting Factor KC2F {0:0.00} is out of range {1:0.00}..{2:0.00}");
                        var eMsg = String.Format(text,
                            // {0:0.00}
                                    kc2f.Value,
                            // {1:0.00}
                                    0.8,
                            // {2:0.00}
                                    3.57);

                        kc2f.MarkErroneous(eMsg);
                        ret_ = false;
                    }

                    if (!mustBeEqualsKchf)
                    {
                        if (null != kchf)
                        {
                            double divKc2fKchf = kc2f.ItemValue / kchf.ItemValue;
                            if (1.0 > divKc2fKchf

                                || 3.99996948242188 < divKc2fKchf)
                            {
                                string text = MultiLangBase<ml>.ml_string(10008, "Weighting Factor KC2F {0:0.00} and Weighting Factor KCHF {1:0.00} doesn't have correct values. ({2:0.00} <= KC2F/KCHF < {3:0.00})");
                                var eMsg = String.Format(text,
                                    // {0:0.00}
                                            kc2f.Value,
                                    // {1:0.00}
                                            kchf.Value,
                                    // {2:0.00}
                                            1.0,
                                    // {3:0.00}
                                            3.99996948242188);

                                kc2f.MarkErroneous(eMsg);
                                ret_ = false;
                            }
                        }
                        else
                        {
                            // With the ratio required, a KC2F that must be written fails when KCHF
                            // is missing.
                            ret_ = false;
                        }
                    }
                }
            }
            else
            {
                // if one sensor only, kc2f must be present
                if (!farSensorPresent_)
                {
                    ret_ = false;
                }
            }
        }

        /// <summary>
        /// A missing algorithm selection fails the check. Only the _20X algorithm triggers a K20x
        /// check, and only when that item exists and must be written. The error text uses the value
        /// checker's MinValue and MaxValue when that attribute is available.
        /// </summary>
        private void CheckFactorK(ref bool ret_, CancelEventArgs evArgs_)
        {
            var algorithms = Find(EDataItem.CaloricAlgorithmSelectIW, EDataItem.CaloricAlgorithmSelectR) as DataItemBitsAsAlgorithmR;
            if (null == algorithms)
            {
                ret_ = false;
                return;
            }
            if (DataItemBitsAsAlgorithmR.EAlgorithm._20X == (DataItemBitsAsAlgorithmR.EAlgorithm)algorithms.EnumValue)
            {
                var kxx = Find(EDataItem.CaloricWeightingFactorK20xW) as DataItemValueBase;
                if ((null != kxx) && kxx.MustBeWritten())
                {
                    if (!ValidateSingleItem(evArgs_, kxx))
                    {
                        ValueCheckerAttribute valCheckProps = TypeConverterHelper.GetValueCheckerAttribute(kxx) as ValueCheckerAttribute;
                        if (null != valCheckProps)
                        {
                            string text = String.Format(
                                MultiLangBase<ml>.ml_string(10009, "Weighting Factor K20x is out of range {0}..{1}"),
                                valCheckProps.MinValue,
                                valCheckProps.MaxValue);

                            kxx.MarkErroneous(text);
                        }
                        else
                        {
                            string text = MultiLangBase<ml>.ml_string(10010, "Weighting Factor K20x is out of range");
                            kxx.MarkErroneous(text);
                        }
                        ret_ = false;
                    }
                }
            }
        }

        /// <summary>
        /// A missing radio system fails the check. For walk-by-only radio, the walk-by delay
        /// selection, in either its W or R form, is validated only when it must be written.
        /// </summary>
        private void CheckWalkByDelayDays(ref bool ret_, CancelEventArgs evArgs_)
        {
            var radioSystem = Find(EDataItem.CaloricRadioSystem, EDataItem.CaloricRadioSystemW) as DataItemBitsRFRadioSystem;
            if (null != radioSystem)
            {
                if (radioSystem.IsRadioSystemWalkByOnly)
                {
                    var walkByDelaySelect = FindAnyOf(new EDataItem[] { EDataItem.CaloricWalkByDelaySelectW, EDataItem.CaloricWalkByDelaySelectR }) as DataItemValueBase;
                    if (null != walkByDelaySelect)
                    {
                        if (walkByDelaySelect.MustBeWritten())
                        {
                            if (!ValidateSingleItem(evArgs_, walkByDelaySelect))
                            {
                                ret_ = false;
                            }
                        }
                    }
                }
            }
            else
            {
                ret_ = false;
            }

            return;
        }

        /// <summary>
        /// Each value item is validated with its own fresh CancelEventArgs, so a cancel returns
        /// false at once, before the cross-item checks and regardless of evArgs_. Otherwise every
        /// check runs and can only clear ret. The walk-by delay and WHE mode checks run only when
        /// HasRadio is true.
        /// </summary>
        public override bool Validate(CancelEventArgs evArgs_)
        {
            bool ret = true;

            ClearWriteStateOfAllItems();
            ClearErroneus();

            foreach (DataItem di in Items)
            {
                var diSingle = di as DataItemValueBase;
                if (null != diSingle)
                {
                    // exit from function when break value out of equation
                    // is Validated with false; independent from evArgs_
                    CancelEventArgs tmpEvArgs = new CancelEventArgs();
                    ValidateSingleItem(tmpEvArgs, diSingle);
                    if (tmpEvArgs.Cancel)
                    {
                        return false;
                    }
                }
            }

            CheckBitsOwners(ref ret, evArgs_);
            CheckCutOffDateDependency(ref ret, evArgs_);
            CheckFactorK(ref ret, evArgs_);

            if (HasRadio())
            {
                CheckWalkByDelayDays(ref ret, evArgs_);
                CheckWHEMode(ref ret, evArgs_);
            }

            return ret;
        }

        /// <summary>
        /// Builds an empty collection with the same plugin and device ids. When initFill_ is true,
        /// FillCompatibleSet fills it from this collection.
        /// </summary>
        public override DataItemsSet CreateCompatibleSet(bool initFill_)
        {
            DeviceDataItems retVal = new DeviceDataItemsCaloric(PluginId, DeviceId);

            if (initFill_)
            {
                retVal = FillCompatibleSet(retVal) as DeviceDataItems;
            }

            return retVal;
        }
    }
}
