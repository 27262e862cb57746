using System;
using System.Collections.Generic;
using System.Globalization;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;

namespace Taldetec.Plugins.Device.module.Data
{
    using EMedium = Taldetec.Api.Data.EMedium;

    /// <summary>
    /// Data item class of base type <see cref="IDataEnum{EMediumWater}"/> for identification purposes
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(MediumWaterConverter))]
    public abstract class DataItemModuleWaterMediumBase : DataItemMediumBase, IDataEnumTranslate<EMediumWater>, IDataEnum<EMediumWater>
    {
        /// <summary>
        /// Two defaults are needed because the value is held as EMedium in the base but exposed as
        /// EMediumWater here.
        /// </summary>
        private const EMediumWater CDefaultMediumWater = EMediumWater.Water;
        private const EMedium CDefaultMedium = EMedium.Water;

        #region Properties

        /// <summary>
        /// This property allows to get or set the enumeration value as <see cref="EMediumWater"/>
        /// </summary>
        /// <remarks>It's a special feature of this item class but due to legacy issues the property name shall be kept</remarks>
        public new EMediumWater MediumValue
        {
            // The base stores an EMedium. Values without an EMediumWater counterpart read back as
            // MediumDefaultValue.
            get { return base.MediumValue.GetEnumValue(MediumDefaultValue); }
            set
            {
                // Values that are not defined members of EMediumWater are replaced by
                // MediumDefaultValue before storing. With a null or empty list, any value passes
                // through.
                List<EMediumWater> eValues = EnumExtensions.GetValues<EMediumWater>();
                if (eValues != null && eValues.Count > 0)
                {
                    if (!eValues.Contains(value))
                    {
                        value = MediumDefaultValue;
                    }
                }

                // The base keeps the value as EMedium. A water medium without an EMedium
                // counterpart is stored as EMedium.Water.
                base.MediumValue = value.GetEnumValue(CDefaultMedium);
            }
        }

        /// <summary>
        /// This property allows to get or set the enumeration value as <see cref="EMediumWater"/>
        /// </summary>
        /// <remarks>It's a special feature of this item class but due to legacy issues the property name shall be kept</remarks>
        public new EMediumWater MediumValue2
        {
            // Same mapping as MediumValue, applied to the second medium slot of the base.
            get { return base.MediumValue2.GetEnumValue(MediumDefaultValue); }
            set
            {
                // Same membership rule as the MediumValue setter: undefined values become
                // MediumDefaultValue.
                List<EMediumWater> eValues = EnumExtensions.GetValues<EMediumWater>();
                if (eValues != null && eValues.Count > 0)
                {
                    if (!eValues.Contains(value))
                    {
                        value = MediumDefaultValue;
                    }
                }

                // Stored as EMedium, falling back to EMedium.Water.
                base.MediumValue2 = value.GetEnumValue(CDefaultMedium);
            }
        }

        /// <summary>
        /// Gets or sets the current medium default value
        /// </summary>
        public new EMediumWater MediumDefaultValue
        {
            get
            {
                // Reads back as EMediumWater.Water if the stored base default has no water
                // counterpart.
                return base.MediumDefaultValue.GetEnumValue(CDefaultMediumWater);
            }
            protected set
            {
                // The default is kept in the base as EMedium, so both enum views share one stored
                // value.
                base.MediumDefaultValue = value.GetEnumValue(CDefaultMedium);
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Creates an instance using default values e.g. for deserializing
        /// </summary>
        protected DataItemModuleWaterMediumBase()
            : this(null, EDataItem.Undefined, CDefaultMediumWater, false, null)
        {
        }

        /// <summary>
        /// Creates an instance with a collection, id, enumeration value, valid state and category
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="di_">DataItemID</param>
        /// <param name="eVal_">Enumeration value of <see cref="EMediumWater"/></param>
        /// <param name="isValid_">Current valid state of the <see cref="EMediumWater"/></param>
        /// <param name="category_">Current category type</param>
        protected DataItemModuleWaterMediumBase(DataItemCollection itemCollection_, EDataItem di_, EMediumWater eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, di_, eVal_, isValid_, category_)
        {
            Init();
        }

        /// <summary>
        /// Creates an instance with a collection, id, enumeration value, valid state and category
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="di_">DataItemID</param>
        /// <param name="eVal_">Enumeration value of any kind of <see cref="EMedium"/></param>
        /// <param name="isValid_">Current valid state</param>
        /// <param name="category_">Current category type</param>
        protected DataItemModuleWaterMediumBase(DataItemCollection itemCollection_, EDataItem di_, EMedium eVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, di_, eVal_.GetEnumValue(CDefaultMediumWater), isValid_, category_)
        {
        }

        /// <summary>
        /// Creates an instance with a collection, id, enumeration value, valid state and category
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="di_">DataItemID</param>
        /// <param name="enumVal_">Enumeration value of any kind of <see cref="EMedium"/></param>
        /// <param name="isValid_">Current valid state</param>
        /// <param name="category_">Current category type</param>
        protected DataItemModuleWaterMediumBase(DataItemCollection itemCollection_, EDataItem di_, Enum enumVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, di_, enumVal_.GetEnumValue(CDefaultMediumWater), isValid_, category_)
        {
        }

        /// <summary>
        /// Creates an instance with a collection, id, enumeration value casted to <see cref="EMedium"/>, valid state and category
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="di_">DataItemID</param>
        /// <param name="uiVal_">Enumeration int value</param>
        /// <param name="isValid_">Current valid state</param>
        /// <param name="category_">Current category type</param>
        protected DataItemModuleWaterMediumBase(DataItemCollection itemCollection_, EDataItem di_, uint uiVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, di_, uiVal_.GetEnumValue(CDefaultMediumWater), isValid_, category_)
        {
        }

        /// <summary>
        /// Creates an instance with a collection, id, enumeration value casted to <see cref="EMedium"/>, valid state and category
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="di_">DataItemID</param>
        /// <param name="iVal_">Enumeration int value</param>
        /// <param name="isValid_">Current valid state</param>
        /// <param name="category_">Current category type</param>
        protected DataItemModuleWaterMediumBase(DataItemCollection itemCollection_, EDataItem di_, int iVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, di_, iVal_.GetEnumValue(CDefaultMediumWater), isValid_, category_)
        {
        }

        /// <summary>
        /// Init runs after the base constructor. MediumDefaultValue must be assigned before the
        /// membership check, because that check falls back to it.
        /// </summary>
        private void Init()
        {
            // Lets IDataEnum.EnumType report EMediumWater instead of the base medium enum type.
            EnumType = typeof (EMediumWater);

            MediumDefaultValue = CDefaultMediumWater;
            // With a null or empty value list the check is skipped and the stored value is kept as
            // is.
            List<EMediumWater> eValues = EnumExtensions.GetValues<EMediumWater>();
            if (eValues != null && eValues.Count > 0)
            {
                if (!eValues.Contains(MediumValue))
                {
                    MediumValue = MediumDefaultValue;
                }
            }
        }
        #endregion

        #region Public methods
        public override string Description
        {
            get
            {
                // All three items share the same warning texts, 1255 and 1257, after their own
                // first line.
                string dataItemDescription = ml.ml_string(14002, "Defines the medium of the connected water meter");
                dataItemDescription += Environment.NewLine;

                dataItemDescription += ml.ml_string(1255, "ATTENTION!");
                dataItemDescription += Environment.NewLine;

                dataItemDescription += ml.ml_string(1257, "If the managed water meter will be exchanged, default parameter settings have to be made!");

                return dataItemDescription;
            }
        }

        public override object Value
        {
            set
            {
                // The previous value is captured before the base setter runs, so dependent UI
                // items are refreshed only when the stored value actually changes.
                var lastValue = ItemValue;
                base.Value = value;
                if (lastValue != ItemValue)
                {
                    //New value -> notify ui to update dependent items
                    UpdateUiDependency(false);
                }
            }
        }
        #endregion

        #region Auto accessors

        /// <summary>
        /// Returns the <see cref="EMediumWater"/> as <see cref="string"/> or <see cref="string.Empty"/>
        /// </summary>
        /// <param name="eVal_">Media value of <see cref="EMedium"/></param>
        /// <returns><see cref="EMediumWater"/> as <see cref="string"/> or <see cref="string.Empty"/></returns>
        public override string GetMediumText(EMedium eVal_)
        {
            // The EMedium overload goes through MediumWaterConverter, while the EMediumWater
            // overload below goes through the base text lookup.
            return MediumWaterConverter.Convert(eVal_, true);
        }

        /// <summary>
        /// Returns the <see cref="EMediumWater"/> as <see cref="string"/> or <see cref="string.Empty"/>
        /// </summary>
        /// <param name="eVal_">Media value of <see cref="EMediumWater"/></param>
        /// <returns><see cref="EMediumWater"/> as <see cref="string"/> or <see cref="string.Empty"/></returns>
        public virtual string GetMediumText(EMediumWater eVal_)
        {
            // Two-step mapping: an unknown water value becomes MediumDefaultValue, then a value
            // without an EMedium counterpart becomes EMedium.Water.
            EMediumWater eMediumWater = eVal_.GetEnumValue(MediumDefaultValue);
            EMedium eMedium = eMediumWater.GetEnumValue(CDefaultMedium);
            return base.GetMediumText(eMedium);
        }
        #endregion


        #region IDataEnum implementation

        /// <summary>
        /// Explicit interface members expose the EMediumWater type and default to IDataEnum
        /// callers.
        /// </summary>
        Type IDataEnum.EnumType
        {
            get { return EnumType; }
        }

        EMediumWater IDataEnum<EMediumWater>.EnumDefaultValue
        {
            get { return MediumDefaultValue; }
        }

        Enum IDataEnum.EnumDefaultValue
        {
            get { return MediumDefaultValue; }
        }


        /// <summary>
        /// Gets the translated value of the given enumeration value
        /// </summary>
        /// <param name="eVal_">Eval of type <see cref="EMedium"/> using current enumeration</param>
        /// <returns>Text of given enumeration value using default UI culture</returns>
        public string GetTranslatedEnumText(EMediumWater eVal_, CultureInfo culture_ = null)
        {
            // culture_ is not passed on; the text comes from GetMediumText.
            return GetMediumText(eVal_);
        }

        /// <summary>
        /// Gets the translated value of the of the current enumeration value
        /// </summary>
        /// <returns>Text of current enumeration value</returns>
        public override string GetTranslatedEnumText(CultureInfo culture_ = null)
        {
            // Translates the current value after the EMedium to EMediumWater mapping of the
            // MediumValue getter.
            var eVal = MediumValue;
            return GetTranslatedEnumText(eVal, culture_);
        }

        /// <summary>
        /// Gets the translated value of the given enumeration value
        /// </summary>
        /// <param name="enumVal_">Enum value with implicit casting</param>
        /// <returns>Text of given enumeration value</returns>
        string IDataEnumTranslate.GetTranslatedEnumText(Enum enumVal_, CultureInfo culture_)
        {

            // A null enum gives an empty text, not the text of the default medium.
            if (enumVal_ == null)
            {
                return string.Empty;
            }
            var eVal = enumVal_.GetEnumValue(MediumDefaultValue, false);
            return GetTranslatedEnumText(eVal, culture_);
        }

        /// <summary>
        /// Gets the translated value of the given enumeration value
        /// </summary>
        /// <param name="ui32Val_">Value casted to of type <see cref="EMedium"/></param>
        /// <returns>Text of <paramref name="ui32Val_"/></returns>
        public override string GetTranslatedEnumText(uint ui32Val_, CultureInfo culture_ = null)
        {
            // Numbers that do not map to EMediumWater are translated as MediumDefaultValue.
            var eVal = ui32Val_.GetEnumValue(MediumDefaultValue, false);
            return GetTranslatedEnumText(eVal, culture_);
        }

        /// <summary>
        /// Gets the translated value of the given enumeration value
        /// </summary>
        /// <param name="i32Val_">Value casted to of type <see cref="EMedium"/></param>
        ///<returns>Text of <paramref name="i32Val_"/></returns>
        public override string GetTranslatedEnumText(int i32Val_, CultureInfo culture_ = null)
        {
            // Numbers that do not map to EMediumWater are translated as MediumDefaultValue.
            var eVal = i32Val_.GetEnumValue(MediumDefaultValue, false);
            return GetTranslatedEnumText(eVal, culture_);
        }
        #endregion
    }

    /// <summary>
    /// Data item class for water meter reading purposes of .NET type <see cref="double"/>
    /// </summary>
    public abstract class DataItemModuleWaterMeterReadingBase : DataItemDouble, IMeasureUnitGet
    {
        protected DataItemModuleWaterMeterReadingBase(DataItemCollection itemCollection_, EDataItem id_, double value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, valid_, category_)
        {
        }


        #region Public methods
        public override string TranslatedName
        {
            get { return Taldetec.Api.ml.ml_string(111, "Meter reading"); }
        }

        public override string Description
        {
            get
            {
                string dataItemDescription = ml.ml_string(14003, "Current meter reading of the connected water meter");
                dataItemDescription += Environment.NewLine;

                dataItemDescription += ml.ml_string(1255, "ATTENTION!");
                dataItemDescription += Environment.NewLine;

                dataItemDescription += ml.ml_string(1257, "If the managed water meter will be exchanged, default parameter settings have to be made!");

                return dataItemDescription;
            }
        }
        #endregion
        #region IMeasureUnitGet implementation
        /// <summary>
        /// Readings are in cubic metres, which matches the three decimal places of the checker
        /// attribute on the concrete item.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get { return "m³"; }
        }
        #endregion

    }

    /// <summary>
    /// Data item class of type <see cref="double"/> for water meter reading purposes
    /// </summary>
    [DoubleValueChecker(MinValue = 0, MaxValue = 99999.999, MaxSymbols = 9, DecimalPlaces = 3)]
    [FormatValue(DecimalPlaces = 3)]
    public class DataItemModuleWaterWaterMeterReadingW : DataItemModuleWaterMeterReadingBase, IDataCreator
    {
        /// <summary>
        /// This constructor allows to create an instance of this type from a module property UI send event.
        /// </summary>
        /// <param name="dataParams_">The parameter received as return structure from <see cref="PropertyEventArgs"/>.ReturnParameter</param>
        /// <returns>The instance of this type or null</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Returns null when the text cannot be converted, so callers must handle a missing
            // item.
            DataItem dataItem = null;
            var sValue = dataParams_.ValueAsString;
            var oVal = ConvertFromString(sValue);
            if (oVal != null)
            {
                // The unboxing cast requires the converted object to be a double. Any other boxed
                // type throws InvalidCastException.
                var dVal = (double)oVal;
                dataItem = new DataItemModuleWaterWaterMeterReadingW(ItemCollection, dVal, dataParams_.Valid, dataParams_.Category);
            }
            return dataItem;
        }

        /// <summary>
        /// The parameterless constructor creates an invalid item with reading 0, detached from any
        /// collection.
        /// </summary>
        protected DataItemModuleWaterWaterMeterReadingW()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Standard initialization constructor with specifying all properties with their values
        /// </summary>
        /// <param name="itemCollection_">Collection these item is member of</param>
        /// <param name="value_">Value of this data item</param>
        /// <param name="valid_">Valid state of the data item</param>
        /// <param name="category_">Category of the data item</param>
        public DataItemModuleWaterWaterMeterReadingW(DataItemCollection itemCollection_, double value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WaterMeterReadingW, value_, valid_, category_)
        {
        }

        /// <summary>
        /// This static method construct an instance of type <see cref="DataItemModuleWaterWaterMeterReadingW"/> by using <see cref="string"/>.ConvertFromString(<param name="type_"/>)
        /// </summary>
        /// <param name="type_">.NET Type of <see cref="double"/></param>
        /// <param name="sValue_">Value of type <see cref="double"/> formatted as <see cref="string"/></param>
        /// <param name="itemCollection_">Collection the instance shall be assigned to</param>
        /// <param name="isValid_">Valid state of new instance</param>
        /// <param name="category_">DataItem category</param>
        /// <returns>Instance of type<see cref="DataItemModuleWaterWaterMeterReadingW"/> or null</returns>
        static public DataItemModuleWaterWaterMeterReadingW CreateFromString(Type type_, DbString sValue_, DataItemCollection itemCollection_, bool isValid_, DataItemCategory category_)
        {
            // Returns null when the converter yields null. Unparsable text may make ConvertFrom
            // throw instead.
            DataItemModuleWaterWaterMeterReadingW dataItemCameraIdentificationNumber = null;
            var converter = System.ComponentModel.TypeDescriptor.GetConverter(type_);
            // The converter is chosen by type_, not by this class, so the boxed result may be
            // EMediumWater, EMedium, uint or int. Each case is handled below.
            var objectValue = converter.ConvertFrom(sValue_);
            if (objectValue != null)
            {
                // The unboxing cast requires the converter for type_ to produce a double.
                var eVal = (double)objectValue;
                dataItemCameraIdentificationNumber = new DataItemModuleWaterWaterMeterReadingW(itemCollection_, eVal, isValid_, category_);
            }
            return dataItemCameraIdentificationNumber;
        }
    }

    /// <summary>
    /// Data item class of .NET type <see cref="int"/> for the serial number of the water meter
    /// </summary>
    [Serializable]
    [FormatValue(ZeroFill = true, SummaryPlaces = 8)]
    [ValueChecker(ZeroFill = false, MaxSymbols = 8, MinValue = 1, MaskType = EMaskType.Numerical, Mandatory = true)]
    public class DataItemModuleWaterSerialNumberW : DataItemIdentificationNumberBase, IDataCreator
    {
        #region Initialization

        /// <summary>
        /// Creates an instance using default values e.g. for deserializing
        /// </summary>
        private DataItemModuleWaterSerialNumberW()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Creates an instance with a collection, id, integer value, valid state and category
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="value_">Integer value</param>
        /// <param name="isValid_">Current valid state of the <see cref="int"/></param>
        /// <param name="category_">Current category type</param>
        public DataItemModuleWaterSerialNumberW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DigPicGettingMessageDigest, value_, isValid_, category_)
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// This constructor allows to create an instance of this type from a module property UI send event.
        /// </summary>
        /// <param name="dataParams_">The parameter received as return structure from <see cref="PropertyEventArgs"/>.ReturnParameter</param>
        /// <returns>The instance of this type or null</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Read-only parameters never produce an item, so read-only values are not recreated
            // from UI input.
            if (dataParams_.ReadOnly)
            {
                return null;
            }
            var sValue = dataParams_.ValueAsString;
            var oVal = ConvertFromString(sValue);
            if (oVal != null)
            {
                // The unboxing cast requires ConvertFromString to return an int.
                var digPicSetCameraPasswordCheckNumber = new DataItemModuleWaterSerialNumberW(ItemCollection, (int)oVal, dataParams_.Valid, dataParams_.Category);
                return digPicSetCameraPasswordCheckNumber;
            }
            return null;
        }

        /// <summary>
        /// This static method construct an instance of type <see cref="DataItemModuleWaterSerialNumberW"/> by using the type converter of <paramref name="type_"/>
        /// </summary>
        /// <param name="type_">.NET Type of <see cref="int"/></param>
        /// <param name="sValue_">Value of type <see cref="int"/> formatted as <see cref="string"/></param>
        /// <param name="itemCollection_">Collection the instance shall be assigned to</param>
        /// <param name="isValid_">Valid state of new instance</param>
        /// <param name="category_">DataItem category</param>
        /// <returns>Instance of type<see cref="DataItemModuleWaterSerialNumberW"/> or null</returns>
        static public DataItemModuleWaterSerialNumberW CreateFromString(Type type_, DbString sValue_, DataItemCollection itemCollection_, bool isValid_, DataItemCategory category_)
        {
            DataItemModuleWaterSerialNumberW dataItemSerialNumber = null;
            var converter = System.ComponentModel.TypeDescriptor.GetConverter(type_);
            var objectValue = converter.ConvertFrom(sValue_);
            if (objectValue != null)
            {
                // type_ must resolve to a converter producing int, otherwise the cast throws.
                var iVal = (int)objectValue;
                dataItemSerialNumber = new DataItemModuleWaterSerialNumberW(itemCollection_, iVal, isValid_, category_);
            }
            return dataItemSerialNumber;
        }

        public override string Description
        {
            get
            {
                string dataItemDescription = ml.ml_string(14001, "Defines the serial number of the connected water meter");
                dataItemDescription += Environment.NewLine;

                dataItemDescription += ml.ml_string(1255, "ATTENTION!");
                dataItemDescription += Environment.NewLine;

                dataItemDescription += ml.ml_string(1257, "If the managed water meter will be exchanged, default parameter settings have to be made!");

                return dataItemDescription;
            }
        }
        #endregion
    }

    /// <summary>
    /// Data item class of .NET type <see cref="EMediumWater"/> or <see cref="EMedium"/> for identification purposes
    /// </summary>
    /// <remarks>
    /// + Please note, that all creation constructors expecting parameters of type <see cref="EMedium"/> may be specified invalid value uses default value 
    /// => MediumValue and MediumDefaultValue have the same value.
    /// </remarks>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(MediumWaterConverter))]
    [System.ComponentModel.Editor(typeof(Taldetec.Data.DevExEditors.TaldetecEnumComboBoxEdit), typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class DataItemModuleWaterWaterMediumW : DataItemModuleWaterMediumBase, IDataCreator
    {
        #region Initialization

        /// <summary>
        /// Creates an instance using default values e.g. for deserializing
        /// </summary>
        private DataItemModuleWaterWaterMediumW()
            : this(null, EMediumWater.Undefined, false, null)
        {
        }

        /// <summary>
        /// Creates an instance with a collection, media value, valid state and category
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="eVal_">Media value of <see cref="EMedium"/></param>
        /// <param name="isValid_">Current valid state of the <see cref="EMedium"/></param>
        /// <param name="category_">Current category type</param>
        public DataItemModuleWaterWaterMediumW(DataItemCollection itemCollection_, EMedium eVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, eVal_.GetEnumValue(EMediumWater.Water), isValid_, category_)
        {
        }

        /// <summary>
        /// Create typed version of <see cref="DataItemModuleWaterWaterMediumW"/>
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="eVal_">Media value of <see cref="EMediumWater"/></param>
        /// <param name="isValid_">Valid state</param>
        /// <param name="category_">Data category</param>
        public DataItemModuleWaterWaterMediumW(DataItemCollection itemCollection_, EMediumWater eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WaterMediumW, eVal_, isValid_, category_)
        {
        }

        /// <summary>
        /// Create typed version of <see cref="DataItemModuleWaterWaterMediumW"/>
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="iValue_">Media value as <see cref="int"/> to be casted to <see cref="EMediumWater"/></param>
        /// <param name="isValid_">Valid state</param>
        /// <param name="category_">Data category</param>
        public DataItemModuleWaterWaterMediumW(DataItemCollection itemCollection_, int iValue_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WaterMediumW, iValue_, isValid_, category_)
        {
        }

        /// <summary>
        /// Create typed version of <see cref="DataItemModuleWaterWaterMediumW"/>
        /// </summary>
        /// <param name="itemCollection_">The item collection containing the instance</param>
        /// <param name="uiValue_">Media value as <see cref="UInt32"/> to be casted to <see cref="EMediumWater"/></param>
        /// <param name="isValid_">Valid state</param>
        /// <param name="category_">Data category</param>
        public DataItemModuleWaterWaterMediumW(DataItemCollection itemCollection_, uint uiValue_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WaterMediumW, uiValue_, isValid_, category_)
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// This constructor allows to create an instance of this type from a serializer owned by an <see cref="Taldetec.Api.Common.Module"/>
        /// using <see cref="IDataCreator"/> artifacts
        /// </summary>
        /// <param name="dataParams_">Parameter informations to create an instance. Use its members <see cref="DataItemCreationParameters.ValueAsString"/>,
        /// <see cref="DataItemCreationParameters.Valid"/>, <see cref="DataItemCreationParameters.Category"/>,
        /// <see cref="DataItemCreationParameters.ReadOnly"/>
        /// </param>
        /// <returns>The instance of this type or null</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Read-only parameters never produce an item.
            if (dataParams_.ReadOnly)
            {
                return null;
            }
            DataItem dataItem = null;
            var sValue = dataParams_.ValueAsString;
            var oVal = ConvertFromString(sValue);
            if (oVal != null)
            {
                // Converted values without an EMedium meaning become NoMedium. The EMedium
                // constructor then maps that to EMediumWater, falling back to Water.
                EMedium  eMediumVal = oVal.GetEnumValue(EMedium.NoMedium);
                dataItem = new DataItemModuleWaterWaterMediumW(ItemCollection, eMediumVal, dataParams_.Valid, dataParams_.Category);
            }
            return dataItem;
        }

        /// <summary>
        /// This static method construct an instance of type <see cref="DataItemModuleWaterWaterMediumW"/> by using <see cref="string"/>.ConvertFromString(<param name="type_"/>)
        /// </summary>
        /// <param name="type_">.NET Type of <see cref="DataItemModuleWaterWaterMediumW"/></param>
        /// <param name="sValue_">Value of type <see cref="DataItemModuleWaterWaterMediumW"/> formatted as <see cref="string"/></param>
        /// <param name="itemCollection_">Collection the instance shall be assigned to</param>
        /// <param name="isValid_">Valid state of new instance</param>
        /// <param name="category_">DataItem category</param>
        /// <returns>Instance of type<see cref="DataItemModuleWaterWaterMediumW"/> or null</returns>
        static public DataItemModuleWaterWaterMediumW CreateFromString(Type type_, DbString sValue_, DataItemCollection itemCollection_, bool isValid_, DataItemCategory category_)
        {
            DataItemModuleWaterWaterMediumW dataItemDigPicGettingMediumValue = null;
            var converter = System.ComponentModel.TypeDescriptor.GetConverter(type_);
            var objectValue = converter.ConvertFrom(sValue_);
            if (objectValue != null)
            {
                // Start from Undefined with the default flag set, so an unrecognised converter
                // result still yields an item carrying the default medium.
                EMediumWater eMediumValue = EMediumWater.Undefined;
                var setDefaultValue = true;
                if (objectValue is EMediumWater)
                {
                    eMediumValue = (EMediumWater) objectValue;
                    setDefaultValue = false;
                }
                else if (objectValue is EMedium)
                {
                    var temp = (EMedium) objectValue;
                    // If the EMedium has no EMediumWater counterpart, the value falls back to
                    // Undefined and is marked for replacement by the default below.
                    if (!temp.GetEnumValue(out eMediumValue, EMediumWater.Undefined))
                    {
                        eMediumValue = EMediumWater.Undefined;
                        setDefaultValue = true;
                    }
                }
                else if (objectValue is uint)
                {
                    // A direct cast does not check the number. An undefined value is replaced by
                    // MediumDefaultValue in Init, because it is not among the defined EMediumWater
                    // members.
                    eMediumValue = (EMediumWater)(uint)objectValue;
                    setDefaultValue = false;
                }
                else if (objectValue is int)
                {
                    eMediumValue = (EMediumWater)(int)objectValue;
                    setDefaultValue = false;
                }

                dataItemDigPicGettingMediumValue = new DataItemModuleWaterWaterMediumW(itemCollection_, eMediumValue, isValid_, category_);

                // setDefaultValue is cleared only in the EMediumWater, uint and int branches. In
                // every other case, a value that differs from MediumDefaultValue is replaced by
                // that default. That default is only known once an instance exists, because Init
                // sets it, so a second instance is built.
                if (setDefaultValue && eMediumValue != dataItemDigPicGettingMediumValue.MediumDefaultValue)
                {
                    eMediumValue = dataItemDigPicGettingMediumValue.MediumDefaultValue;
                    dataItemDigPicGettingMediumValue = new DataItemModuleWaterWaterMediumW(itemCollection_, eMediumValue, isValid_, category_);
                }
            }
            
            return dataItemDigPicGettingMediumValue;
        }
        #endregion
    }
}
