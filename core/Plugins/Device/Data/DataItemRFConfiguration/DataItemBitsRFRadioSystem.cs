/*
 * Models a device's RF radio-system setting as an enum data item whose integer value packs a
 * long-header bit (0x08) and two low mode bits, with three virtual variants that each limit the
 * selectable values to one S-mode or C-mode pair. Each class reads its value through EnumValue and
 * falls back to a per-class default, and it turns the integer into display text by asking the
 * owning item collection whether the device is a radio-mode-C device. Construction runs the base
 * class's private Init, then the subclass's Init, which replaces the default and forces the stored
 * value into the subclass's allowed list. The CreateNewDataItem methods first look in the
 * collection's RFMode or RFRadioMode container for an existing item with their id and parse the
 * string value only when they need a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.MultiLang;
using DevExpress.XtraEditors;
using Taldetec.Api.Common.Attributes;
using Taldetec.Data.DevExEditors;
using DataItems = Taldetec.Api.Data.DataItems;


namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    /// <summary>
    /// Base radio-system item, registered under EDataItem.RFRadioSystem, that can offer every
    /// ERadioSystem value; subclasses reuse its text lookup and dependency handling but pass their
    /// own item id.
    /// </summary>
    [Serializable]
    public class DataItemBitsRFRadioSystem : DataItemEnum, IDataEnumTranslate<DataItemBitsRFRadioSystem.ERadioSystem>, IDataEnumConverterInclude<DataItemBitsRFRadioSystem.ERadioSystem>, IDataItemDependentValueGet
    {
        public virtual ERadioSystem RadioSystemDefaultValue
        {
            // EnumDefaultValue is stored as a plain Enum, so this cast assumes it was always
            // assigned an ERadioSystem, as Init and the subclass Init methods do.
            get { return (ERadioSystem)EnumDefaultValue; }
            protected set { EnumDefaultValue = value; }
        }

        public virtual ERadioSystem RadioSystemValue
        {
            get
            {
                // Starts from the default so that a null EnumValue, such as on an item that has no
                // value yet, still yields a usable ERadioSystem instead of throwing.
                ERadioSystem radioVal = RadioSystemDefaultValue;
                Enum val = EnumValue;
                if (val != null)
                    radioVal = val.GetEnumValue(radioVal);
                return radioVal;
            }
            set { EnumValue = value; }
        }
        public virtual ERadioSystem RadioSystemValue2
        {
            get
            {
                // Same fallback as RadioSystemValue, but it reads the second value slot,
                // EnumValue2, so the two can differ until SwapValues or a set changes them.
                ERadioSystem radioVal = RadioSystemDefaultValue;
                Enum val = EnumValue2;
                if (val != null)
                    radioVal = val.GetEnumValue(radioVal);
                return radioVal;
            }
            set { EnumValue2 = value; }
        }

        protected bool IsRadioModeCDevice
        {
            get
            {
                // With no owning collection the device type is unknown, so the item is treated as
                // not being a radio-mode-C device and GetRadioSystemText falls back to plain AMR
                // text.
                bool isCMode = false;
                if (ItemCollection != null)
                {
                    isCMode = ItemCollection.IsRadioModeCDevice();
                }
                return isCMode;
            }
        }

        public bool IsRadioModeC
        {
            get
            {
                // Decides from this item's own integer value through the static base helper, not
                // from the collection, so it changes when the user changes the value.
                bool isOmsPlus = DataItemRFConfigurationBase.IsRadioModeC(ItemValue);
                return isOmsPlus;
            }
        }

        public bool HasRadio
        {
            get
            {
                bool hasRadio = DataItemRFConfigurationBase.HasRadio(ItemValue);
                return hasRadio;
            }
        }

        public bool IsRadioSystemWalkByOnly
        {
            get
            {
                bool isRadioByOmsW = DataItemRFConfigurationBase.IsRadioSystemWalkByOnly(ItemValue);
                return isRadioByOmsW;
            }
        }

        public bool IsRadioSystemAmrOms
        {
            get { return DataItemRFConfigurationBase.IsRadioSystemAmrOms(ItemValue); }
        }

        #region UI Item Properties

        public override string TranslatedName
        {
            get { return Taldetec.Api.ml.ml_string(55, "Radio system"); }
        }

        public override string Description
        {
            get
            {
                // Only a translated string with a {0} placeholder shows ItemValue; the fallback
                // text has none, so Format returns it unchanged.
                string desc = string.Format(ml.ml_string(4035, "Selection of the radio system."), ItemValue);
                return desc;
            }
        }
        #endregion //UI Item Properties

        /// <summary>
        /// Standard constructor for Xml serialization.
        /// </summary>
        /// <remarks>For Xml serialization only.</remarks>
        private DataItemBitsRFRadioSystem()
            : this(null, DataItems.EDataItem.RFRadioSystem, ERadioSystem.None, false, null)
        { }

        /// <summary>
        /// Public entry point that fixes the item id to RFRadioSystem; subclasses go through the
        /// protected constructor instead so they can register under their virtual ids.
        /// </summary>
        public DataItemBitsRFRadioSystem(DataItemCollection itemCollection_, ERadioSystem eVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, DataItems.EDataItem.RFRadioSystem, eVal_, isValid_, category_)
        {
        }

        /// <summary>
        /// Lazily built cache for EnumValuesToInclude; it is private, so each subclass declares its
        /// own field with the same name for its own override.
        /// </summary>
        private List<ERadioSystem> _enumValuesToInclude = null;

        protected DataItemBitsRFRadioSystem(DataItemCollection itemCollection_, EDataItem id_, ERadioSystem eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, eVal_, isValid_, category_)
        {
            // Runs after the base DataItemEnum constructor, so EnumType and the None default are
            // set only once the base has stored eVal_; a subclass Init then runs after this one
            // and replaces the default.
            Init();
        }

        private void Init()
        {
            // Tells the generic enum base which enum type the stored value belongs to, which the
            // converters and the EnumValue getters rely on.
            EnumType = typeof (ERadioSystem);
            RadioSystemDefaultValue = ERadioSystem.None;
        }

        public static ERadioSystem KnownMode(int value_, ERadioSystem defaultEnum_ = ERadioSystem.None)
        {
            // 11 is 0x0B, the LongHeader bit plus both _WalkBy bits, so higher bits are cleared
            // before the lookup; for example 0x1A & 0x0B gives 0x0A, which is Amr60, and 0x04 &
            // 0x0B gives 0, which is None.
            value_ &= 11;// hangi비트를 마스킹해야 정상적으로 동장하는지 다른 비트에 따라서 변화한다.
            return value_.GetEnumValue(defaultEnum_, true);
        }

        public override string ToString()
        {
            // Passes the integer ItemValue, so the int overload is used, and it returns an empty
            // string when the value is not a defined ERadioSystem.
            string text = GetTranslatedEnumText(ItemValue, null);
            return text;
        }

        public override string PropertyName
        {
            get { return "DataItemBitsRFRadioSystem"; }
        }

        public virtual List<ERadioSystem> EnumValuesToInclude
        {
            get
            {
                // Built on the first read and then reused, so callers share and can modify the
                // same list instance.
                if (_enumValuesToInclude == null)
                {
                    _enumValuesToInclude = EnumExtensions.GetValues<ERadioSystem>();
                }
                return _enumValuesToInclude;
            }
        }

        List<Enum> IDataEnumConverterInclude.EnumValuesToInclude
        {
            get
            {
                // Boxes each value to Enum for the non-generic interface; a new list is made on
                // every read, so changes to it do not reach the cached list.
                return EnumValuesToInclude.ConvertAll<Enum>(eVal_ => eVal_);
            }
        }

        ERadioSystem IDataEnum<ERadioSystem>.EnumDefaultValue
        {
            // Explicit implementations let the generic and non-generic interfaces read the typed
            // default without exposing a second public EnumDefaultValue.
            get { return RadioSystemDefaultValue; }
        }
        Enum IDataEnum.EnumDefaultValue
        {
            get { return (Enum)RadioSystemDefaultValue; }
        }

        public string GetTranslatedEnumText(ERadioSystem eValue_, CultureInfo culture_ = null)
        {
            // The cast to Enum steers the call to the virtual overload so that subclass overrides
            // of it also apply to typed callers.
            return this.GetTranslatedEnumText((Enum)eValue_, culture_);
        }

        public virtual string GetTranslatedEnumText(Enum enumValue_, CultureInfo culture_ = null)
        {
            // A null Enum gives empty text rather than an exception; the culture argument is never
            // used, because the text comes from the converter methods.
            if (enumValue_ == null)
            {
                return string.Empty;
            }
            // Convert.ToInt32 works for any enum whose underlying values fit in an int, which all
            // ERadioSystem members do.
            int intValue = Convert.ToInt32(enumValue_);
            return GetRadioSystemText(intValue);
        }

        public string GetTranslatedEnumText(int intValue_, CultureInfo culture_ = null)
        {
            ERadioSystem eValue;
            // Returns empty text when the integer is not a recognised ERadioSystem, so raw device
            // values outside the enum never reach the converter.
            if (EnumExtensions.GetEnumValue(intValue_, out eValue, ERadioSystem.None, true) == false)
            {
                return string.Empty;
            }
            return GetRadioSystemText(intValue_);
        }


        private string GetRadioSystemText(int intValue_)
        {
            string text = string.Empty;
            // The choice is between three converters: a radio-mode-C device gets the OMS walk-by
            // text if this value is itself radio mode C, otherwise the AMR walk-by text, and any
            // other device gets the plain AMR text.
            if (IsRadioModeCDevice)// in routeman, if deviceinfo has been loaded.
            {
                if (IsRadioModeC)
                {
                    text = AmrOmsConverter.RadioSystemOmsWb(intValue_);
                }
                else
                {
                    text = AmrOmsConverter.RadioSystemAmrWb(intValue_);
                }
            }
            else
            {
                text = AmrOmsConverter.RadioSystemAmr(intValue_);
            }
            return text;
        }

        public override void AddUiDependency()
        {
            // Both registrations use the S-mode bit as the source, so the C-mode-only and any-OMS
            // virtual items are linked to that bit in the UI dependency graph.
            AddUiDependency(DataItems.EDataItem.RFRadioModeBitVirtualSMode, DataItems.EDataItem.RFRadioSystemVirtualCModeOnly);
            AddUiDependency(DataItems.EDataItem.RFRadioModeBitVirtualSMode, DataItems.EDataItem.RFRadioSystemVirtualAnyOmsOnly);
        }

        // 보정된 아이템들을 이쪽에서 명시적으로 변경해 줘야 한다.
        public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
        {
            // The is-test fails only on null, because the parameter is already a
            // DataItemValueBase, so this also rejects a null argument before Id is read.
            if (diVal_ is DataItemValueBase == false || diVal_.Id != DataItems.EDataItem.RFRadioModeBitVirtualSMode)
            {
                return;
            }
            // An unchanged S-mode bit leaves this item alone, so reapplying the same value does
            // not reset the user's choice.
            if (diVal_.ValueDiffersFromLast == false)
            {
                return;
            }
            // Restores the initial value before SwapValues, so the swap starts from the value the
            // item was created with rather than from any edit made since.
            ItemValue = InitItemValue;

            SwapValues();
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItemBitsRFRadioSystem dataItem = null;
            // Only an RFMode or RFRadioMode container is searched; when neither exists, or it is
            // not an integer container, the new value is parsed without any existing item to
            // compare against.
            DataItemContainerInteger cont = ((DataItemCollection)dataParams_.OwnerItems).FindAnyOf(
                new[]
                {
                    DataItems.EDataItem.RFMode,
                    DataItems.EDataItem.RFRadioMode }) as DataItemContainerInteger;
            if (cont != null)
            {
                dataItem = ((DataItemCollection)cont).Find(DataItems.EDataItem.RFRadioSystem) as DataItemBitsRFRadioSystem;
            }

            DbString dbVal = dataParams_.ValueAsString;
            object newValue = ConvertFromString(dbVal);
            // When the string does not convert, no new item is built and the method returns
            // whatever item the container lookup found, which can be null.
            if (newValue != null)
            {
                ERadioSystem eVal = ERadioSystem.None;
                if (newValue is ERadioSystem)
                    eVal = (ERadioSystem)newValue;
                else
                    eVal = newValue.GetEnumValue(eVal, true);
                // The boxed value is compared with the converted object itself, so an existing
                // item is reused only when both hold equal values of the same type; otherwise a
                // fresh item replaces it.
                if (((DataItem)dataItem) == null || ((DataItemValueBase)dataItem).Value.Equals(newValue) == false)
                {
                    if (eVal == ERadioSystem.None)
                    {
                        // A None value produces the IR variant of the item instead of this class,
                        // and it is created in this item's collection, not in OwnerItems.
                        dataItem = new DataItemBitsRFRadioSystemIR(base.ItemCollection, ERadioSystem.None, dataParams_.Valid, dataParams_.Category);
                    }
                    else
                    {
                        dataItem = new DataItemBitsRFRadioSystem(base.ItemCollection, eVal, dataParams_.Valid, dataParams_.Category);
                    }
                }
            }

            return dataItem;
        }

        #endregion IDataCreator Members

        #region structures and enums
        /// <summary>
        /// Members are built from the bits: LongHeader 0x08 with mode 1, 2 or 3 gives Amr42 0x09,
        /// Amr60 0x0A and WalkByOnlyS 0x0B, while the same modes without the header are the C-mode
        /// values 0x01 to 0x03.
        /// </summary>
        public enum ERadioSystem
        {
            None = 0x00,
            OmsMonthly = 0x01,
            OmsDaily = 0x02,
            WalkByOnlyC = 0x03,
            Amr42 = 0x09,
            Amr60 = 0x0A,
            WalkByOnlyS = 0x0B,

            // masks: both operation mode bits (walk-by only) and the long header bit (S-mode)
            _WalkBy = 0x03,
            /// <summary>
            /// _WalkBy has the same value as WalkByOnlyC, so a value comparison cannot tell them
            /// apart, and GetValues can return 3 more than once.
            /// </summary>
            LongHeader = 0x08,
        }
        #endregion //structures and enums

    }



    /// <summary>
    /// Virtual item under RFRadioSystemVirtualSModeOnly that offers only the two AMR-S settings and
    /// defaults to Amr42.
    /// </summary>
    [Serializable]
    [CompareWith(EDataItem.RFMode, EDataItem.RFRadioSystem)]
    [Editor(typeof(TaldetecEnumComboBoxEdit), typeof(ComboBoxEdit))]
    public class DataItemBitsRFRadioSystemVirtAmr : DataItemBitsRFRadioSystem, IDataCreator
    {
        private const ERadioSystem CDefaultRadioSystem = ERadioSystem.Amr42;

        public override List<ERadioSystem> EnumValuesToInclude
        {
            get
            {
                if (_enumValuesToInclude == null)
                {
                    // Only the two S-mode AMR values are offered; Init uses this list to replace
                    // any other stored value.
                    _enumValuesToInclude = new List<ERadioSystem>
                        {
                            ERadioSystem.Amr42, 
                            ERadioSystem.Amr60, 
                        };
                }
                return _enumValuesToInclude;
            }
        }

        /// <summary>
        /// Standard constructor for Xml serialization.
        /// </summary>
        /// <remarks>For Xml serialization only.</remarks>
        private DataItemBitsRFRadioSystemVirtAmr()
            : this(null, CDefaultRadioSystem, false, null)
        { }

        /// <summary>
        /// Hides the base class's private cache, so the override above always fills this list and
        /// never the full-enum list.
        /// </summary>
        private List<ERadioSystem> _enumValuesToInclude = null;

        public DataItemBitsRFRadioSystemVirtAmr(DataItemCollection itemCollection_, ERadioSystem value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RFRadioSystemVirtualSModeOnly, value_, isValid_, category_)
        {
            // The base constructor has already run its own Init with a None default, so this call
            // must come after it to put Amr42 in place.
            Init();
        }

        private void Init()
        {
            RadioSystemDefaultValue = CDefaultRadioSystem; // Amr42;
            List<ERadioSystem> enumValues = EnumValuesToInclude;
            if (enumValues != null)
            {
                // Replaces any value outside the list with the default; for example, constructing
                // with None (0) fails the Contains check, so the value becomes Amr42 (9).
                if (enumValues.Count > 0 && enumValues.Contains(RadioSystemValue) == false)
                    RadioSystemValue = RadioSystemDefaultValue;
            }
        }

        public override string Description
        {
            get
            {
                string desc = ml.ml_string(4044, "Defines the device’s radio system settings:\r\nAMR-S (4.2) - AMR-S compatible transmitting with 4 data and 2 statistics telegrams.\r\nAMR-S (6.0) - AMR-S compatible transmitting with 6 data and 0 statistics telegrams.");
                // The argument is only shown if the translated text has a placeholder; the
                // fallback text has none.
                return string.Format(desc, base.ItemValue);
            }
        }

        public static new ERadioSystem KnownMode(int value_, ERadioSystem defaultEnum_ = ERadioSystem.Amr42)
        {
            // Same 0x0B masking as the base version; only the default for unknown results changes,
            // to Amr42.
            return DataItemBitsRFRadioSystem.KnownMode(value_, defaultEnum_);
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Hidden parameters yield no item at all, so no virtual AMR item is created for them.
            if (dataParams_.Hidden)
            {
                return null;
            }
            DataItem dataItem = null;
            DataItemContainerInteger cont = ((DataItemCollection)dataParams_.OwnerItems).FindAnyOf(
                new[]
                {
                    DataItems.EDataItem.RFMode,
                    DataItems.EDataItem.RFRadioMode }) as DataItemContainerInteger;
            if (cont != null)
            {
                // An existing virtual item in the mode container is returned as it is, without
                // comparing its value to the parsed string, unlike the base factory.
                dataItem = ((DataItemCollection)cont).Find(DataItems.EDataItem.RFRadioSystemVirtualSModeOnly);
            }
            if (dataItem == null)
            {
                DbString dbVal = dataParams_.ValueAsString;
                object newValue = ConvertFromString(dbVal);
                if (newValue != null)
                {
                    ERadioSystem eVal = ERadioSystem.None;
                    if (newValue is ERadioSystem)
                        eVal = (ERadioSystem)newValue;
                    else
                        eVal = newValue.GetEnumValue(eVal, true);

                    // Any parsed value, including None, goes into this class, and Init then moves
                    // values outside Amr42 and Amr60 to Amr42.
                    dataItem = new DataItemBitsRFRadioSystemVirtAmr(base.ItemCollection, eVal, dataParams_.Valid, dataParams_.Category);
                }
            }

            return dataItem;
        }

        #endregion IDataCreator Members

    }

    /// <summary>
    /// Virtual item under RFRadioSystemVirtualCModeOnly that offers the two OMS C-mode settings,
    /// defaults to OmsMonthly and cannot be edited.
    /// </summary>
    [Serializable]
    [CompareWith(EDataItem.RFMode, EDataItem.RFRadioSystem)]
    [Editor(typeof(TaldetecEnumComboBoxEdit), typeof(ComboBoxEdit))]
    public class DataItemBitsRFRadioSystemVirtC : DataItemBitsRFRadioSystem, IDataCreator
    {
        private const ERadioSystem CDefaultRadioSystem = ERadioSystem.OmsMonthly;

        public override List<ERadioSystem> EnumValuesToInclude
        {
            get
            {
                if (_enumValuesToInclude == null)
                {
                    // OmsMonthly (1) and OmsDaily (2) are the only allowed values, with no
                    // long-header bit set.
                    _enumValuesToInclude = new List<ERadioSystem>
                        {
                            ERadioSystem.OmsMonthly, 
                            ERadioSystem.OmsDaily, 
                        };
                }
                return _enumValuesToInclude;
            }
        }

        /// <summary>
        /// Standard constructor for Xml serialization.
        /// </summary>
        /// <remarks>For Xml serialization only.</remarks>
        private DataItemBitsRFRadioSystemVirtC()
            : this(null, CDefaultRadioSystem, false, null)
        { }

        private List<ERadioSystem> _enumValuesToInclude = null;

        public DataItemBitsRFRadioSystemVirtC(DataItemCollection itemCollection_, ERadioSystem value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RFRadioSystemVirtualCModeOnly, value_, isValid_, category_)
        {
            Init(itemCollection_);
        }

        private void Init(DataItemCollection itemCollection_)
        {
            // Set before the collection check and the list check, because the list check falls
            // back to this default.
            RadioSystemDefaultValue = CDefaultRadioSystem;  //OmsMonthly;
            if (itemCollection_ != null)
            {
                // S모드와 C모드는 불공전으로 동작하므로 C모드를 선택해서 생성되도록 처리해야 한다.
                bool isArbitraryMode = ItemCollection.IsInitModeS();
                bool isArbitraryCMode = ItemCollection.IsRadioModeC();
                if (isArbitraryMode && isArbitraryCMode)
                {
                    // When both flags are set, the stored value is replaced by 1, OmsMonthly,
                    // whatever value was passed to the constructor.
                    ItemValue = 1;// OmsMonthly;
                }
            }
            List<ERadioSystem> enumValues = EnumValuesToInclude;
            if (enumValues != null)
            {
                // For example, an item built with Amr42 (9) in a collection without both flags is
                // not in the list, so it becomes OmsMonthly.
                if (enumValues.Count > 0 && enumValues.Contains(RadioSystemValue) == false)
                    RadioSystemValue = RadioSystemDefaultValue;
            }
        }
        /// <summary>
        /// this is controlled by device.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                // Always read-only, so the C-mode system is never edited through this item and
                // only the device or the code can change it.
                return true;
            }
        }

        public override string Description
        {
            get
            {
                string desc = ml.ml_string(4021, "Defines the device's C-Mode radio system settings:\r\nAMR-C (7-day hist.) + walk-by - AMR-C compatible transmitting with seven day history data and walk-by telegrams.\r\nAMR-C (month hist.) + walk-by - AMR-C compatible transmitting with month history data and walk-by telegrams.");
                return desc;
            }
        }
        public static new ERadioSystem KnownMode(int value_, ERadioSystem defaultEnum_ = ERadioSystem.OmsMonthly)
        {
            // Masks with 0x0B like the base version; unknown results become OmsMonthly unless the
            // caller passes another default.
            return DataItemBitsRFRadioSystem.KnownMode(value_, defaultEnum_);
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            if (dataParams_.Hidden)
            {
                return null;
            }
            DataItem dataItem = null;
            DataItemContainerInteger cont = ((DataItemCollection)dataParams_.OwnerItems).FindAnyOf(
                new[]
                {
                    DataItems.EDataItem.RFMode,
                    DataItems.EDataItem.RFRadioMode }) as DataItemContainerInteger;
            if (cont != null)
            {
                // Reuses an existing C-mode virtual item from the mode container when one is
                // there, whatever its value.
                dataItem = ((DataItemCollection)cont).Find(DataItems.EDataItem.RFRadioSystemVirtualCModeOnly);
            }
            if (dataItem == null)
            {
                DbString dbVal = dataParams_.ValueAsString;
                object newValue = ConvertFromString(dbVal);
                if (newValue != null)
                {
                    ERadioSystem eVal = ERadioSystem.None;
                    if (newValue is ERadioSystem)
                        eVal = (ERadioSystem)newValue;
                    else
                        eVal = newValue.GetEnumValue(eVal, true);

                    // Values outside OmsMonthly and OmsDaily are moved to OmsMonthly by Init,
                    // unless the collection flags force the value to 1 first.
                    dataItem = new DataItemBitsRFRadioSystemVirtC(base.ItemCollection, eVal, dataParams_.Valid, dataParams_.Category);
                }
            }

            return dataItem;
        }

        #endregion IDataCreator Members

    }

    /// <summary>
    /// Virtual item under RFRadioSystemVirtualAnyOmsOnly that offers the two AMR-S walk-by settings
    /// and defaults to Amr42.
    /// </summary>
    [Serializable]
    [CompareWith(EDataItem.RFMode, EDataItem.RFRadioSystem)]
    [Editor(typeof(TaldetecEnumComboBoxEdit), typeof(ComboBoxEdit))]
    public class DataItemBitsRFRadioSystemVirtS : DataItemBitsRFRadioSystem, IDataCreator
    {
        private const ERadioSystem CDefaultRadioSystem = ERadioSystem.Amr42;

        public override List<ERadioSystem> EnumValuesToInclude
        {
            get
            {
                if (_enumValuesToInclude == null)
                {
                    _enumValuesToInclude = new List<ERadioSystem>
                        {
                            ERadioSystem.Amr42, 
                            ERadioSystem.Amr60, 
                        };
                }
                return _enumValuesToInclude;
            }
        }

        /// <summary>
        /// Standard constructor for Xml serialization.
        /// </summary>
        /// <remarks>For Xml serialization only.</remarks>
        private DataItemBitsRFRadioSystemVirtS()
            : this(null, CDefaultRadioSystem, false, null)
        { }

        private List<ERadioSystem> _enumValuesToInclude = null;

        public DataItemBitsRFRadioSystemVirtS(DataItemCollection itemCollection_, ERadioSystem value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.RFRadioSystemVirtualAnyOmsOnly, value_, isValid_, category_)
        {
            Init(itemCollection_);
        }

        private void Init(DataItemCollection itemCollection_)
        {
            // Amr42 becomes both the fallback for RadioSystemValue and the target of the list
            // check below.
            RadioSystemDefaultValue = CDefaultRadioSystem; // Amr42;
            if (itemCollection_ != null)
            {
                // AMR와 ARBITRARY(OMS) 모드는 불공전으로 동작하므로 OMS S모드를 선택해서 생성되도록 처리해야 한다.
                bool isArbitraryMode = ItemCollection.IsInitModeS();
                bool isArbitraryCMode = ItemCollection.IsRadioModeC();
                // This is the opposite case to the C-mode item: only when neither the S init mode
                // nor radio mode C is set is the value forced to Amr42.
                if (isArbitraryMode == false && isArbitraryCMode == false)
                {
                    // 9 is 0x09, the LongHeader bit plus mode 1, which is Amr42.
                    ItemValue = 9;// Amr42;
                }
            }
            List<ERadioSystem> enumValues = EnumValuesToInclude;
            if (enumValues != null)
            {
                // After the forced value, anything still outside Amr42 and Amr60, such as
                // OmsMonthly (1), is replaced by Amr42.
                if (enumValues.Count > 0 && enumValues.Contains(RadioSystemValue) == false)
                    RadioSystemValue = RadioSystemDefaultValue;
            }
        }

        public override string Description
        {
            get
            {
                string desc = ml.ml_string(4022, "Defines the device's S-Mode radio system settings:\r\nAMR-S (4.2) + walk-by - AMR-S compatible transmitting with 4 data and 2 statistic and walk-by telegrams.\r\nAMR-S (6.0) + walk-by - AMR-S compatible transmitting with 6 data and 0 statistic and walk-by telegrams.");
                return desc;
            }
        }


        public static new ERadioSystem KnownMode(int value_, ERadioSystem defaultEnum_ = ERadioSystem.Amr42)
        {
            // Masks with 0x0B like the base version; unknown results become Amr42 by default.
            return DataItemBitsRFRadioSystem.KnownMode(value_, defaultEnum_);
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Unlike the other two factories, read-only parameters also yield no item here, so
            // this virtual item exists only for editable, visible settings.
            if (dataParams_.Hidden || dataParams_.ReadOnly)
            {
                return null;
            }
            DataItem dataItem = null;
            DataItemContainerInteger cont = ((DataItemCollection)dataParams_.OwnerItems).FindAnyOf(
                new[]
                {
                    DataItems.EDataItem.RFMode,
                    DataItems.EDataItem.RFRadioMode }) as DataItemContainerInteger;
            if (cont != null)
            {
                // An existing any-OMS virtual item in the mode container is returned unchanged, so
                // a second one is not created for the same collection.
                dataItem = ((DataItemCollection)cont).Find(DataItems.EDataItem.RFRadioSystemVirtualAnyOmsOnly);
            }
            if (dataItem == null)
            {
                DbString dbVal = dataParams_.ValueAsString;
                object newValue = ConvertFromString(dbVal);
                if (newValue != null)
                {
                    ERadioSystem eVal = ERadioSystem.None;
                    if (newValue is ERadioSystem)
                        eVal = (ERadioSystem)newValue;
                    else
                        eVal = newValue.GetEnumValue(eVal, true);

                    // Init may replace the parsed value, either with Amr42 from the collection
                    // flags or with the default when the value is outside the list.
                    dataItem = new DataItemBitsRFRadioSystemVirtS(base.ItemCollection, eVal, dataParams_.Valid, dataParams_.Category);
                }
            }

            return dataItem;
        }

        #endregion IDataCreator Members

    }
}
