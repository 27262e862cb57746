/*
 * Wraps a device medium as an enum data item whose value is kept in the inherited EnumValue and
 * EnumValue2 slots and read back as EMedium. The Enum, uint and int constructors all chain into
 * the EMedium constructor, which calls Init after the base constructor, so every instance ends
 * with EnumType set to EMedium and a default of Other. Reads start from MediumDefaultValue and
 * convert the stored Enum through GetEnumValue. Text requests for EMedium, Enum, int or uint input
 * are first turned into an EMedium and then end in GetMediumText, which gets the label from
 * MediumConverter.
 */
using System;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(MediumConverter))]
    public abstract class DataItemMediumBase : DataItemEnum, IDataEnumTranslate<EMedium>, IDataEnum
    {
        private const EMedium CDefaultMedium = EMedium.Other;

        /// <summary>
        /// Stored in the inherited EnumDefaultValue, so the cast on read expects that slot to hold
        /// an EMedium; Init sets it to Other.
        /// </summary>
        public virtual EMedium MediumDefaultValue
        {
            get { return (EMedium)EnumDefaultValue; }
            protected set { EnumDefaultValue = value; }
        }

        public virtual EMedium MediumValue
        {
            get
            {
                // When EnumValue is null the default comes back unchanged, so a new item with no
                // stored value reads as Other.
                var eVal = MediumDefaultValue;
                var enumVal = EnumValue;
                if (enumVal != null)
                {
                    eVal = enumVal.GetEnumValue(eVal, false);
                }
                return eVal;
            }
            set { EnumValue = value; }
        }

        /// <summary>
        /// Same read path as MediumValue but over the second slot, EnumValue2, with the same
        /// default.
        /// </summary>
        public virtual EMedium MediumValue2
        {
            get
            {
                var eVal = MediumDefaultValue;
                var enumVal = EnumValue2;
                if (enumVal != null)
                {
                    eVal = enumVal.GetEnumValue(eVal, false);
                }
                return eVal;
            }
            set { EnumValue2 = value; }
        }

        protected DataItemMediumBase(DataItemCollection itemCollection_, EDataItem id_, EMedium eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, eVal_, isValid_, category_)
        {
            Init();
        }
        /// <summary>
        /// A constructor initializer cannot use instance members, so the literal Other is passed to
        /// GetEnumValue here rather than MediumDefaultValue.
        /// </summary>
        protected DataItemMediumBase(DataItemCollection itemCollection_, EDataItem id_, Enum enumVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, id_, enumVal_.GetEnumValue(EMedium.Other, false), isValid_, category_)
        {
        }
        /// <summary>
        /// A C# enum cast does no range check, so a number with no named EMedium member passes
        /// through as that raw value.
        /// </summary>
        protected DataItemMediumBase(DataItemCollection itemCollection_, EDataItem id_, uint ui32Val_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, id_, (EMedium)ui32Val_, isValid_, category_)
        {
        }
        protected DataItemMediumBase(DataItemCollection itemCollection_, EDataItem id_, int i32Val_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, id_, (EMedium)i32Val_, isValid_, category_)
        {
        }

        /// <summary>
        /// Runs only after the base constructor has returned, so it overwrites whatever EnumType
        /// and default were in place before.
        /// </summary>
        private void Init()
        {
            EnumType = typeof(EMedium);

            MediumDefaultValue = EMedium.Other;
        }


        public override string TranslatedName
        {
            get { return ml_string(54, "Medium"); }
        }

        public override string Description
        {
            get { return string.Format("{0} - Device type ({1})", "Medium", ItemValue); }
        }

        public override string ToString()
        {
            // The cast to the interface reaches the explicit Enum overload, so MediumValue is
            // boxed, converted back, and then handed to GetTranslatedEnumText(EMedium) for the
            // label.
            var sRet = ((IDataEnumTranslate)this).GetTranslatedEnumText(MediumValue, null);
            return sRet;
        }

        Type IDataEnum.EnumType { get { return EnumType; } }


        /// <summary>
        /// culture_ is not passed on, so the text depends only on the value; overriding
        /// GetMediumText therefore changes ToString and every GetTranslatedEnumText overload at
        /// once.
        /// </summary>
        public string GetTranslatedEnumText(EMedium eVal_, System.Globalization.CultureInfo culture_ = null)
        {
            return GetMediumText(eVal_);
        }

        public virtual string GetTranslatedEnumText(System.Globalization.CultureInfo culture_ = null)
        {
            var eVal = MediumValue;
            return GetTranslatedEnumText(eVal, culture_);
        }

        string IDataEnumTranslate.GetTranslatedEnumText(Enum enumVal_, System.Globalization.CultureInfo culture_)
        {
            // A null Enum gives an empty string, not the label of the default medium.
            if (enumVal_ == null)
            {
                return string.Empty;
            }
            var eVal = enumVal_.GetEnumValue(MediumDefaultValue, false);
            return GetTranslatedEnumText(eVal, culture_);
        }
        public virtual string GetTranslatedEnumText(uint ui32Val_, System.Globalization.CultureInfo culture_ = null)
        {
            var eVal = ui32Val_.GetEnumValue(MediumDefaultValue, false);
            return GetTranslatedEnumText(eVal, culture_);
        }
        public virtual string GetTranslatedEnumText(int i32Val_, System.Globalization.CultureInfo culture_ = null)
        {
            var eVal = i32Val_.GetEnumValue(MediumDefaultValue, false);
            return GetTranslatedEnumText(eVal, culture_);
        }
        /// <summary>
        /// Every other GetMediumText overload turns its input into an EMedium and ends here; the
        /// true argument goes to MediumConverter.Convert unchanged.
        /// </summary>
        public virtual string GetMediumText(EMedium eVal_)
        {
            return MediumConverter.Convert(eVal_, true);
        }

        public virtual string GetMediumText(Enum enumVal_)
        {
            var eVal = enumVal_.GetEnumValue(MediumDefaultValue, false);
            return GetMediumText(eVal);
        }

        public virtual string GetMediumText(uint ui32Val_)
        {
            var eVal = ui32Val_.GetEnumValue(MediumDefaultValue, false);
            return GetMediumText(eVal);
        }

        public virtual string GetMediumText(int i32Val_)
        {
            var eVal = i32Val_.GetEnumValue(MediumDefaultValue, false);
            return GetMediumText(eVal);
        }

        
    }
}
