/*
 * Stores a channel's medium as an EMediumWater value, kept in the inherited EnumValue and
 * EnumValue2 slots of DataItemChannelEnum. Each constructor turns its input (EMedium, Enum, uint
 * or Int32) into EMediumWater and passes it to the main constructor, whose Init sets the enum type
 * and default and then replaces any value that is not an EMediumWater member. Assigning Value
 * refreshes UI dependencies only when the stored item value really changes. Every text lookup ends
 * in GetMediumText(EMediumWater), which uses MediumWaterConverter. CreateNewDataItem builds a
 * sibling item from a stored string.
 */
using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using EMedium = Taldetec.Api.Data.EMedium;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Data.DevExEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    /// <summary>
    /// The Editor attribute names TaldetecEnumComboBoxEdit as the editor type for this item, with
    /// the DevExpress ComboBoxEdit as its base type.
    /// </summary>
    [Serializable]
    [Editor(typeof(TaldetecEnumComboBoxEdit), typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class DataItemHeatComMedium : DataItemChannelEnum, IDataEnumTranslate<EMediumWater>, IDataEnum<EMediumWater>, IDataCreator
    {
        /// <summary>
        /// Default medium used by the parameterless constructor, by Init, and as the fallback
        /// argument in the constructors and the uint, Int32 and Enum translation overloads.
        /// </summary>
        private const EMediumWater CDefaultMediumWater = EMediumWater.Water;

        private const EMedium CDefaultMedium = EMedium.Hot_Water;

        #region Medium
        /// <summary>
        /// Casts the inherited EnumDefaultValue to EMediumWater; Init sets it to Water before any
        /// other member reads it.
        /// </summary>
        public virtual EMediumWater MediumDefaultValue
        {
            get
            {
                return (EMediumWater)EnumDefaultValue;
            }

            protected set
            {
                EnumDefaultValue = value;
            }
        }

        public virtual EMediumWater MediumValue
        {
            get
            {
                // Starting from the default means a null EnumValue reads back as the default
                // instead of failing.
                EMediumWater eRetVal = MediumDefaultValue;
                Enum valEnum = EnumValue;
                if (valEnum != null)
                {
                    eRetVal = valEnum.GetEnumValue(MediumDefaultValue, false);
                }
                return eRetVal;
            }

            // Any value that is not an EMediumWater member is replaced by the default before it is
            // stored; for example an undefined (EMediumWater)99 is stored as Water. If GetValues
            // returns null or an empty list, the value is stored unchanged.
            set
            {
                List<EMediumWater> enumList = Taldetec.Api.Extensions.EnumExtensions.GetValues<EMediumWater>();
                if (enumList != null && enumList.Count > 0)
                {
                    if (!enumList.Contains(value))
                    {
                        value = MediumDefaultValue;
                    }
                }
                EnumValue = value;
            }
        }

        /// <summary>
        /// Same read and validation rules as MediumValue, applied to the second slot, EnumValue2.
        /// </summary>
        public virtual EMediumWater MediumValue2
        {
            get
            {
                EMediumWater eRetVal = MediumDefaultValue;
                Enum valEnum = EnumValue2;
                if (valEnum != null)
                {
                    eRetVal = valEnum.GetEnumValue(MediumDefaultValue, false);
                }
                return eRetVal;
            }

            set
            {
                List<EMediumWater> enumList = Taldetec.Api.Extensions.EnumExtensions.GetValues<EMediumWater>();
                if (enumList != null && enumList.Count > 0)
                {
                    if (!enumList.Contains(value))
                    {
                        value = MediumDefaultValue;
                    }
                }
                EnumValue2 = value;
            }
        }

        #endregion Medium

        #region Contructor
        //only use for cloneObject
        protected DataItemHeatComMedium() : this(null, CDefaultMediumWater, false, null)
        {
            //nothing to do
        }
       
        /// <summary>
        /// Every other constructor chains to this one, so Init always runs after the base
        /// constructor has stored the initial value.
        /// </summary>
        public DataItemHeatComMedium(DataItemCollection itemCollection_, EMediumWater eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, Taldetec.Api.Data.DataItems.EDataItem.ChannelMedium, eVal_, isValid_, category_)
        {
            Init();
        }

        /// <summary>
        /// The EMedium value is converted to EMediumWater, with CDefaultMediumWater passed as the
        /// default argument, before the main constructor runs.
        /// </summary>
        public DataItemHeatComMedium(DataItemCollection itemCollection_, EMedium eVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, eVal_.GetEnumValue(CDefaultMediumWater, true), isValid_, category_)
        {
        }

        public DataItemHeatComMedium(DataItemCollection itemCollection_, Enum enumVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, enumVal_.GetEnumValue(CDefaultMediumWater, true), isValid_, category_)
        {
        }

        public DataItemHeatComMedium(DataItemCollection itemCollection_, uint ui32Val_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, ui32Val_.GetEnumValue(CDefaultMediumWater, true), isValid_, category_)
        {
        }

        public DataItemHeatComMedium(DataItemCollection itemCollection_, Int32 i32Val_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, i32Val_.GetEnumValue(CDefaultMediumWater, true), isValid_, category_)
        {
        }

        /// <summary>
        /// The order matters: EnumType and the default are set before MediumValue is read, because
        /// the MediumValue getter starts from MediumDefaultValue.
        /// </summary>
        private void Init()
        {
            EnumType = typeof(EMediumWater);

            MediumDefaultValue = CDefaultMediumWater;

            List<EMediumWater> lstFunctionBitMask31 = Taldetec.Api.Extensions.EnumExtensions.GetValues<EMediumWater>();
            if (lstFunctionBitMask31 != null && lstFunctionBitMask31.Count > 0)
            {
                // Checks the value that the base constructor stored and did not validate; a value
                // outside the enum is reset to Water.
                if (!lstFunctionBitMask31.Contains(MediumValue))
                {
                    MediumValue = MediumDefaultValue;
                }
            }
        }

        #endregion Contructor

        #region base overrides

        /// <summary>
        /// Compares ItemValue before and after the base assignment, so setting the same value again
        /// does not start a UI dependency update.
        /// </summary>
        public override object Value
        {
            set
            {
                int iOldValue = ItemValue;

                // now set the value
                base.Value = value;

                bool bValueChanged = (iOldValue != ItemValue);
                if (bValueChanged)
                {
                    UpdateUiDependency(false);
                }
            }
        }

        /// <summary>
        /// Makes sure a SetupView dependency is registered for this item's Id before updating. The
        /// update is skipped while the collection's IgnoreDependencies is set. With no
        /// ItemCollection nothing is registered or inhibited, so the update still runs.
        /// </summary>
        public override void UpdateUiDependency(bool undoInProgress_ = false)
        {
            bool bIsInhibited = false;

            if (ItemCollection != null)
            {
                // search for SetupView dependency
                if (!ItemCollection.ContainsDependency(Taldetec.Api.Data.DataItems.EDataItem.SetupView, Id))
                {
                    // so lets add this one, too
                    AddUiDependency();
                }
                bIsInhibited = ItemCollection.IgnoreDependencies;
            }

            if (!bIsInhibited)
            {
                // Passes the item's Modified state and the undo flag to the base overload that
                // does the actual update.
                UpdateUiDependency(Modified, undoInProgress_);
            }
        }
        #endregion base overrides

        #region DataItem

        public override String TranslatedName
        {
            get
            {
                return ml.ml_string(54, "Medium");
            }
        }

        public override String Description
        {
            get
            {
                return ml.ml_string(9018, "Defines the medium of the meter which is connected to the pulse input");
            }
        }

        #endregion DataItem

        #region Overridden Object Methods
        /// <summary>
        /// The cast picks the explicit IDataEnumTranslate overload that takes Enum, so the current
        /// MediumValue is boxed and goes through the null check and conversion there.
        /// </summary>
        public override String ToString()
        {
            string sValue = ((IDataEnumTranslate)this).GetTranslatedEnumText(MediumValue, null);
            return sValue;
        }
        #endregion Overridden Object Methods

        #region IDataEnumTranslate

        /// <summary>
        /// Returns the base EnumType, which Init sets to typeof(EMediumWater).
        /// </summary>
        Type IDataEnum.EnumType
        {
            get { return base.EnumType; }
        }

        /// <summary>
        /// Return Translation for this enumValurt
        /// </summary>
        public string GetTranslatedEnumText(EMediumWater eVal_, CultureInfo culture_ = null)
        {
            string sRetVal = GetMediumText(eVal_);
            return sRetVal;
        }

        /// <summary>
        /// Converts the EMedium value to EMediumWater, passing the current default as the default
        /// argument, before the lookup.
        /// </summary>
        public string GetTranslatedEnumText(EMedium eVal_, CultureInfo culture_ = null)
        {
            string sRetVal = GetMediumText(eVal_.GetEnumValue(MediumDefaultValue, true));
            return sRetVal;
        }

        /// <summary>
        /// The culture is passed on, but GetMediumText never uses it, so the text does not depend
        /// on the culture argument.
        /// </summary>
        public string GetTranslatedEnumText(CultureInfo culture_ = null)
        {
            EMediumWater eEnumValue = MediumValue;
            string sRetVal = GetTranslatedEnumText(eEnumValue, culture_);
            return sRetVal;
        }

        /// <summary>
        /// A null value gives an empty string. Any other value is converted, with
        /// CDefaultMediumWater as the default argument, and then translated.
        /// </summary>
        string IDataEnumTranslate.GetTranslatedEnumText(Enum enumVal_, CultureInfo culture_)
        {
            string sRetVal = string.Empty;

            if (enumVal_ == null)
            {
                return sRetVal;
            }

            EMediumWater eEnumValue = Taldetec.Api.Extensions.EnumExtensions.GetEnumValue<EMediumWater>(enumVal_, CDefaultMediumWater, false);

            sRetVal = GetTranslatedEnumText(eEnumValue, culture_);
            return sRetVal;
        }

        public virtual string GetTranslatedEnumText(uint ui32Val_, CultureInfo culture_ = null)
        {
            EMediumWater eEnumValue = Taldetec.Api.Extensions.EnumExtensions.GetEnumValue<EMediumWater>(ui32Val_, CDefaultMediumWater, false);

            string sRetVal = GetTranslatedEnumText(eEnumValue, culture_);
            return sRetVal;
        }

        public virtual string GetTranslatedEnumText(Int32 i32Val_, CultureInfo culture_ = null)
        {
            EMediumWater eEnumValue = i32Val_.GetEnumValue(CDefaultMediumWater, false);

            string sRetVal = GetTranslatedEnumText(eEnumValue, culture_);
            return sRetVal;
        }

        public virtual string GetMediumText(EMedium eVal_)
        {
            EMediumWater eEnumValue = eVal_.GetEnumValue(MediumDefaultValue, true);
            return GetMediumText(eEnumValue);
        }

        /// <summary>
        /// All the GetMediumText and GetTranslatedEnumText overloads end here. A value that is not
        /// a member of the enum gives an empty string and never reaches the converter.
        /// </summary>
        public virtual string GetMediumText(EMediumWater eVal_)
        {
            if (!eVal_.DoesEnumValueExist())
            {
                return string.Empty;
            }

            return MediumWaterConverter.Convert(eVal_, true, false);
        }


        public virtual string GetMediumText(Enum enumVal_)
        {
            EMediumWater eEnumValue = enumVal_.GetEnumValue(MediumDefaultValue, true);
            return GetMediumText(eEnumValue);
        }

        public virtual string GetMediumText(uint ui32Val_)
        {
            EMediumWater eEnumValue = ui32Val_.GetEnumValue(MediumDefaultValue, true);
            return GetMediumText(eEnumValue);
        }

        public virtual string GetMediumText(Int32 i32Val_)
        {
            EMediumWater eEnumValue = i32Val_.GetEnumValue(MediumDefaultValue, true);
            return GetMediumText(eEnumValue);
        }
        #endregion IDataEnumTranslate

        #region IDataEnum
        /// <summary>
        /// Both IDataEnum default accessors return the same MediumDefaultValue, so the generic and
        /// the non-generic view agree.
        /// </summary>
        EMediumWater IDataEnum<EMediumWater>.EnumDefaultValue
        {
            get
            {
                return MediumDefaultValue;
            }
        }

        Enum IDataEnum.EnumDefaultValue
        {
            get
            {
                return MediumDefaultValue;
            }
        }
        #endregion IDataEnum

        #region IDataCreator

        /// <summary>
        /// Returns null when ConvertFromString yields null. Otherwise the new item joins this
        /// item's ItemCollection and takes Valid and Category from the parameters.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;

            DbString dbStringVAlue = dataParams_.ValueAsString;
            object valueCreator = ConvertFromString(dbStringVAlue);
            if (valueCreator != null)
            {
                EMediumWater iNewValue = valueCreator.GetEnumValue(MediumDefaultValue, false);

                newItem = new DataItemHeatComMedium(ItemCollection, iNewValue, dataParams_.Valid, dataParams_.Category);
            }

            return newItem;
        }

        #endregion IDataCreator
    }
}
