/*
 * Shared base for the read and write items that store a sensor type bit as single or double
 * sensor. It supplies the translated name, the enum text through TranslateFunct, and the IsSet
 * tests, which count only DualSensor as set. Translated strings come from ml_string, which is
 * given a numeric id and the English text.
 */
using System;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;
using ml = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration
{
    public abstract class DataItemBitDcDualSensorBase : DataItemBitEnum
    {
        /// <summary>
        /// Defines whether the metering device works as a single-sensor or double-sensor device.
        /// </summary>
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum ESensorValue
        {
            SingleSensor,
            DualSensor
        }

        protected DataItemBitDcDualSensorBase(DataItemCollection itemCollection_, EDataItem id_, int bitPosition_, ESensorValue value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, bitPosition_, value_, valid_, category_)
        {
        }

        public override string TranslatedName
        {
            get { return ml.ml_string(56, "Sensor type"); }
        }

        private class TranslateNestedInternal : EnumTranslation<ESensorValue>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return TranslateFunct; }
            }
        }

        /// <summary>
        /// Any value other than the two members skips the switch and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static String TranslateFunct(ESensorValue value_)
        {
                switch (value_)
                {
                    case ESensorValue.SingleSensor:
                        return ml.ml_string(57, "Single-sensor");
                    case ESensorValue.DualSensor:
                        return ml.ml_string(58, "Double-sensor"); ;
                }

            throw new ArgumentOutOfRangeException();
        }

        public override String ToString()
        {
            // The raw bit number becomes the enum first: 1 gives DualSensor and the text
            // Double-sensor, and 0 gives Single-sensor.
            var v = Enum.ToObject(typeof(ESensorValue), ItemValue);
            var res = TranslateFunct((ESensorValue)v);
            return res;
        }


        public override Boolean IsSet
        {
            get
            {
                var set = false;
                // SingleSensor, a null Value or a null EnumValue each leave the result false.
                if (Value != null && (EnumValue != null && EnumValue.Equals(ESensorValue.DualSensor)))
                    set = true;
                return set;
            }
        }

        public override Boolean IsSet2
        {
            get
            {
                var set = false;
                // The second value counts only when IsValue2Set is true; it then follows the same
                // DualSensor test as IsSet.
                if (IsValue2Set)
                    if (Value2 != null && (EnumValue2 != null && EnumValue2.Equals(ESensorValue.DualSensor)))
                        set = true;
                return set;
            }
        }
    }
}
