// ReSharper disable UnusedMember.Local

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using System;
using System.ComponentModel;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Extensions;
using System.Globalization;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    /// <summary>
    /// An abstract enum item holding the radio mode, C (0x00) or S (0x08). Setting its Value
    /// refreshes UI dependencies and regenerates the owning integer container's value and children.
    /// Text for every mode comes from AmrOmsConverter.RadioMode.
    /// </summary>
    public abstract class DataItemBitsRFRadioModeBase : DataItemEnum, IDataEnum<DataItemBitsRFRadioModeBase.ERadioMode>, IDataEnum, IDataEnumTranslate<DataItemBitsRFRadioModeBase.ERadioMode>, IDataEnumTranslate
    {
        // ReSharper disable once TypeNameIsConfusingWithIdentifier
        public enum ERadioMode
        {
            CMode   = 0x00,
            /// <summary>
            /// 0x08 is the value the walk-by mode item compares RFConfigByte2 against to detect S
            /// mode.
            /// </summary>
            SMode   = 0x08
        }

        /// <summary>
        /// Stored in the base's EnumDefaultValue. Init sets it to SMode for every instance.
        /// </summary>
        public virtual ERadioMode RadioModeDefaultValue
        {
            get { return (ERadioMode) EnumDefaultValue; }

            protected set { EnumDefaultValue = value; }
        }

        /// <summary>
        /// False when there is no collection, which makes ReadOnly true.
        /// </summary>
        protected bool IsRadioModeCDevice
        {
            get
            {
                bool isRadioModeCDevice = false;

                if (ItemCollection != null && ItemCollection.IsRadioModeCDevice())
                    isRadioModeCDevice = true;

                return isRadioModeCDevice;
            }
        }

        /**
         * RadioMode 'C' as bit: If not activated return value will be False.
         */
        public bool IsRadioModeC
        {
            // True only for ItemValue 0. IsRadioModeS is its plain negation, so any other value,
            // not just 0x08, counts as S.
            get
            {
                var bModeRet = ItemValue == (int)ERadioMode.CMode;
                return bModeRet;
            }
        }

        public bool IsRadioModeS
        {
            get { return ! IsRadioModeC; }
        }


        public override object Value
        {
            // withValueChange records a change between null and non-null. changeInValue is true
            // when ItemValue is unchanged. Updates therefore run on a null transition or on a real
            // change, such as 0x00 to 0x08.
            set
            {
                var withValueChange = false;
                if (Value != null && value == null ||
                    Value == null && value != null)
                {
                    withValueChange = true;
                }

                var origValue = ItemValue;
                
                // set the new value
                base.Value = value;
                
                var  newValue = ItemValue;
                var changeInValue = (origValue == newValue);

                if (withValueChange || ! changeInValue)
                {
                    
                    // The UI dependency update runs before the container is rebuilt in
                    // UpdateChildren.
                    UpdateUiDependency();
                    UpdateChildren();
                }
            }
        }
        public override bool ReadOnly
        {
            get
            {
                // Editable only when the collection reports a C-mode device.
                return ! IsRadioModeCDevice;
            }
        }

        public override string TranslatedName
        {
            get
            {
                var text = ml.ml_string(17, "Radio mode");
                return text;
            }
        }


        /// <summary>
        /// Defines the radio mode and frequency for telegram transmission.<br />
        /// <em>ATTENTION!<br />
        /// If switching to C-mode make sure you have equipment and programs which are capable to receive the telegrams! (see help for further information)</em>
        /// </summary>
        public override string Description
        {
            get
            {
                // Three localized strings are joined with line breaks: the purpose, a warning
                // heading and the C-mode warning.
                var text  = ml.ml_string(4025, "Defines the radio mode and frequency for telegram transmission.");
                    text += Environment.NewLine;
                    text += ml.ml_string(1255, "ATTENTION!");
                    text += Environment.NewLine;
                    text += ml.ml_string(4046, "If switching to C-mode make sure you have equipment and programs which are capable to receive the telegrams! (see help for further information)");
                return text;
            }
        }

        #region Constructor
        #pragma warning disable 219, 169, 414 // Unused variable, field, assignment

        // ReSharper disable once UnusedMember.Local
        protected DataItemBitsRFRadioModeBase() : this(null, EDataItem.RFConfigByte2, ERadioMode.SMode, false, null) {}


        protected DataItemBitsRFRadioModeBase(
            DataItemCollection itemCollection_,
            EDataItem          id_,
            ERadioMode         eValue_,
            bool               isValid_,
            DataItemCategory   category_)
            :  base(itemCollection_, id_, eValue_, isValid_, category_)
        {
            Init();
        }


        /// <summary>
        /// The base receives eValueInit_ as its value. eValue_ is then assigned through base.Value,
        /// which bypasses this class's setter, so construction triggers no dependency update or
        /// container rebuild.
        /// </summary>
        protected DataItemBitsRFRadioModeBase(
            DataItemCollection itemCollection_,
            EDataItem          id_,
            ERadioMode         eValueInit_,
            ERadioMode         eValue_,
            bool               isValid_,
            DataItemCategory   category_)
            : base(itemCollection_, id_, eValueInit_, isValid_, category_)
        {
            base.Value = eValue_;

            Init();
        }


        /// <summary>
        /// Runs after the base constructor in both constructors, so EnumType and the S-mode default
        /// are set before the item is used.
        /// </summary>
        private void Init()
        {
            EnumType = typeof(ERadioMode);
            RadioModeDefaultValue = ERadioMode.SMode;
        }
        #endregion

        /// <summary>
        /// Works only when the owner is a DataItemContainerInteger. It throws
        /// AmbiguousMatchException if the container's item with this Id fails Equals against this
        /// item or holds a different ItemValue. If the container has no such item, the checks are
        /// skipped and it calls CreateValue and then CreateChildren on the container.
        /// </summary>
        private void UpdateChildren()
        {
            var owner = Owner as DataItemContainerInteger;
            if (owner == null)
                return;


            // Something is wrong, if bit's value doesn't match the container's value.
            //
            var errInfo = "DataItemBitsRFRadioModeBase: ";
                errInfo += "Something is wrong with the bit and it's container: ";
            var radioModeBase = owner.Find(Id) as DataItemBitsRFRadioModeBase;

            if (radioModeBase != null && ! radioModeBase.Equals(this))
            {
                errInfo += "Bit's owner should be this container, but it's not!";
                throw new System.Reflection.AmbiguousMatchException(errInfo);
            }

            if (radioModeBase != null && radioModeBase.ItemValue != ItemValue)
            {
                errInfo += "Owner's value should be equal to bit's value, but it's not!";
                throw new System.Reflection.AmbiguousMatchException(errInfo);
            }


            //
            //  -- Normal processing/exec --
            //
            owner.CreateValue();
            owner.CreateChildren();
        }


        /// <summary>
        /// Passes HasChangedValue, whereas the walk-by mode item passes Modified.
        /// </summary>
        public override void UpdateUiDependency(bool undoInProgress_ = false)
        {
            UpdateUiDependency(HasChangedValue, undoInProgress_);
        }

        /// <summary>
        /// Both explicit interface members return RadioModeDefaultValue, so interface callers see
        /// the same S-mode default.
        /// </summary>
        ERadioMode IDataEnum<ERadioMode>.EnumDefaultValue
        {
            get { return RadioModeDefaultValue; }
        }

        Enum IDataEnum.EnumDefaultValue
        {
            get { return RadioModeDefaultValue; }
        }
        
        /// <summary>
        /// Goes through the int overload, so an ItemValue not accepted as an ERadioMode yields
        /// empty text.
        /// </summary>
        public override string ToString()
        {
            return GetTranslatedEnumText(ItemValue);
        }


        public virtual string GetTranslatedEnumText(ERadioMode eValue_, CultureInfo culture_ = null)
        {
            return GetTranslatedEnumText(eValue_ as Enum, culture_);
        }

        public virtual string GetTranslatedEnumText(Enum enumValue_, CultureInfo culture_ = null)
        {
            if (enumValue_.Equals(null))
                return string.Empty;

            // The enum is reduced to its int and sent to the same converter as the int overload,
            // without the GetEnumValue check.
            var intValue = Convert.ToInt32(enumValue_);
            return GetRadioModeText(intValue);
        }


        public virtual string GetTranslatedEnumText(int intValue_, CultureInfo culture_ = null)
        {
            ERadioMode eRadio;
            // Returns empty text when GetEnumValue does not produce an ERadioMode from the int.
            // Otherwise the converter supplies the text.
            if (!intValue_.GetEnumValue(out eRadio, ERadioMode.CMode, true))
                return string.Empty;

            return GetRadioModeText(intValue_);
        }

        private string GetRadioModeText(int intValue_)
        {
            var text = AmrOmsConverter.RadioMode(intValue_);
            return text;
        }
    }
}
