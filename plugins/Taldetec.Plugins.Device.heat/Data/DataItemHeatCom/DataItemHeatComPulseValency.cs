/*
 * Stores the pulse value of a channel's pulse input as the two-member EPulseValency enum, kept in
 * the inherited EnumValue and EnumValue2 slots. Both constructors end in the main one, whose Init
 * sets the enum type and the default of Liter10. Unlike the medium item, neither the setters nor
 * Init check the value. Display text comes from GetPulseValencyText, which gives "1 l/Imp" for
 * Liter1 and "10 l/Imp" for Liter10 or any other value. CreateNewDataItem builds a sibling item
 * from a stored string.
 */
using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Data.DevExEditors;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    [Serializable]
    [Editor(typeof(TaldetecEnumComboBoxEdit), typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public partial class DataItemHeatComPulseValency : DataItemChannelEnum, IDataEnum<DataItemHeatComPulseValency.EPulseValency>, IDataEnumTranslate<DataItemHeatComPulseValency.EPulseValency>, IDataCreator
    {
        /// <summary>
        /// This enum is not usefull in the sense of caption of values in an enummeration is low level to high level.
        /// When scrolling on a UI element then it will be difficult for the user to understand the increasing and 
        /// decreasing directions with the values  
        /// </summary>
        public enum EPulseValency
        {
            /// <summary>
            /// The numbers are the integer forms used by the Int32 overloads; for example, 1 stands
            /// for Liter10.
            /// </summary>
            Liter1          = 0,
            Liter10         = 1,
         
        }
        /// <summary>
        /// The default also matches the fallback branch of GetPulseValencyText, so an unknown value
        /// is shown as 10 litres per pulse.
        /// </summary>
        private const EPulseValency CDefaultPulseValency = EPulseValency.Liter10;

        #region PulseValency
        /// <summary>
        /// Casts the inherited EnumDefaultValue, which Init sets to Liter10.
        /// </summary>
        public virtual EPulseValency PulseValencyDefaultValue
        {
            get
            {
                return (EPulseValency)EnumDefaultValue;
            }

            protected set
            {
                EnumDefaultValue = value;
            }
        }

        public EPulseValency PulseValencyValue
        {
            get
            {
                // A null EnumValue reads back as the default.
                EPulseValency eRetVal = PulseValencyDefaultValue;
                Enum valEnum = EnumValue;
                if (valEnum != null)
                {
                    eRetVal = valEnum.GetEnumValue(PulseValencyDefaultValue, false);
                }
                return eRetVal;
            }
            // The value is stored without any range check, so an undefined EPulseValency can be
            // kept here.
            set
            {
                EnumValue = value;
            }
        }

        /// <summary>
        /// Same rules as PulseValencyValue, applied to the second slot, EnumValue2.
        /// </summary>
        public EPulseValency PulseValencyValue2
        {
            get
            {
                EPulseValency eRetVal = PulseValencyDefaultValue;
                Enum valEnum = EnumValue2;
                if (valEnum != null)
                {
                    eRetVal = valEnum.GetEnumValue(PulseValencyDefaultValue, false);
                }
                return eRetVal;
            }
            set
            {
                EnumValue2 = value;
            }
        }

        #endregion PulseValency

        #region Contructor
        //only use for cloneObject
        private DataItemHeatComPulseValency() : this(null, EPulseValency.Liter10, false, null)
        {
            //nothing to do
        }
       
        /// <summary>
        /// Init runs after the base constructor has stored eVal_, so EnumType and the default are
        /// set for every instance.
        /// </summary>
        public DataItemHeatComPulseValency(DataItemCollection itemCollection_, EPulseValency eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, Taldetec.Api.Data.DataItems.EDataItem.ChannelPulseValency, eVal_, isValid_, category_)
        {
            Init();
        }

        /// <summary>
        /// The Enum value is converted, with CDefaultPulseValency as the default argument, before
        /// the main constructor runs.
        /// </summary>
        public DataItemHeatComPulseValency(DataItemCollection itemCollection_, Enum enumVal_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, enumVal_.GetEnumValue(CDefaultPulseValency, true), isValid_, category_)
        {
        }

        /// <summary>
        /// Sets only the type and the default, and does not validate the stored value.
        /// </summary>
        private void Init()
        {
            EnumType = typeof(EPulseValency);

            PulseValencyDefaultValue = CDefaultPulseValency;
        }
        #endregion Contructor
        #region DataItem

        public override String TranslatedName
        {
            get
            {
                return ml.ml_string(103, "Pulse value");
            }
        }

        public override String Description
        {
            get
            {
                return ml.ml_string(9017, "Defines the pulse value of the meter which is connected to the pulse input");
            }
        }
        #endregion DataItem
        #region Overridden Object Methods

        /// <summary>
        /// The cast picks the explicit Enum overload, so the current value goes through its null
        /// check and conversion.
        /// </summary>
        public override String ToString()
        {
            string sValue = ((IDataEnumTranslate)this).GetTranslatedEnumText(PulseValencyValue, null);
            return sValue;
        }
        #endregion Overridden Object Methods

        #region IDataEnumTranslate
        Type IDataEnum.EnumType
        {
            get { return base.EnumType; }
        }

        /// <summary>
        /// The generic and the non-generic default accessors both return PulseValencyDefaultValue.
        /// </summary>
        EPulseValency IDataEnum<EPulseValency>.EnumDefaultValue
        {
            get
            {
                return PulseValencyDefaultValue;
            }
        }
        
        Enum IDataEnum.EnumDefaultValue
        {
            get
            {
                return PulseValencyDefaultValue;
            }
        }
        /// <summary>
        /// Return Translation for this enumValue.
        /// </summary>
        public string GetTranslatedEnumText(EPulseValency eVal_, CultureInfo culture_ = null)
        {
            string sRetVal = GetPulseValencyText(eVal_);
            return sRetVal;
        }

        /// <summary>
        /// The culture is ignored; the text comes only from the current PulseValencyValue.
        /// </summary>
        public string GetTranslatedEnumText(CultureInfo culture_ = null)
        {
            string sRetVal = GetPulseValencyText(PulseValencyValue);
            return sRetVal;
        }

        /// <summary>
        /// A null value gives an empty string. Any other value is converted, with the current
        /// default as the default argument, and then translated.
        /// </summary>
        string IDataEnumTranslate.GetTranslatedEnumText(Enum enumVal_, CultureInfo culture_)
        {
            if (enumVal_ == null)
            {
                return string.Empty;
            }
            EPulseValency eEnumValue = enumVal_.GetEnumValue(PulseValencyDefaultValue, true);

            return GetTranslatedEnumText(eEnumValue, culture_);
        }

        /// <summary>
        /// Unlike the other overloads, this one returns an empty string when the out-form
        /// GetEnumValue call returns false, instead of showing a fallback value.
        /// </summary>
        public string GetTranslatedEnumText(int i32Val_, CultureInfo culture_ = null)
        {
            EPulseValency eEnumValue;
            if (!i32Val_.GetEnumValue(out eEnumValue, EPulseValency.Liter1, true))
            {
                return string.Empty;
            }

            return GetPulseValencyText(eEnumValue);
        }
        #endregion IDataEnumTranslate

        /// <summary>
        /// Maps Liter1 to "1". Liter10 and any undefined value, such as (EPulseValency)5, share the
        /// default branch and give "10"; the unit suffix is then added, giving "1 l/Imp" or "10
        /// l/Imp".
        /// </summary>
        public virtual string GetPulseValencyText(EPulseValency eVal_)
        {
            string sRetVal;
            switch (eVal_)
            {
                case EPulseValency.Liter1:
                    {
                        sRetVal = "1";
                        break;
                    }
                case EPulseValency.Liter10:
                default:
                    {
                        sRetVal = "10";
                        break;
                    }
            }

            sRetVal += " l/Imp"; // Impulse
            return sRetVal;
        }

        /// <summary>
        /// Converts the Enum value, with the current default as the default argument, and then
        /// builds the text.
        /// </summary>
        public virtual string GetPulseValencyText(System.Enum enumVal_)
        {
            EPulseValency eEnumValue = enumVal_.GetEnumValue(PulseValencyDefaultValue, true);
            return GetPulseValencyText(eEnumValue);
        }

        /// <summary>
        /// Converts the Int32 value, with the current default as the default argument; for example,
        /// 0 gives "1 l/Imp".
        /// </summary>
        public virtual string GetPulseValencyText(Int32 i32Val_)
        {
            EPulseValency eEnumValue = i32Val_.GetEnumValue(PulseValencyDefaultValue, true);
            return GetPulseValencyText(eEnumValue);
        }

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
                EPulseValency iNewValue = valueCreator.GetEnumValue(PulseValencyDefaultValue, false);

                newItem = new DataItemHeatComPulseValency(ItemCollection, iNewValue, dataParams_.Valid, dataParams_.Category);
            }

            return newItem;
        }
    }
}
