/*
 * Models a read-only enum data item holding the medium of one numbered communication channel. It
 * also maps an M-Bus medium to a channel medium and gives a text for each medium value. The
 * constructor stores the channel number and sets the UI state to not editable, read-only and
 * visible. ToChannelMedium turns a channel number and an EMedium into an EChannelMedium.
 * TranslateFunct gives one fixed text per value and is used both by the enum's translation class
 * and by ToString.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.ValuesBigInteger;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Data;
using System;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.Data.DataItemsChannel
{
    [Serializable]
    [ReadOnly(true)]
    public class DataItemChannelBase : DataItemEnum
    {
        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EChannelMedium
        {
            None = -1,
            SELF = 0,
            WMZ = 1,
            KMZ = 2,
            IMP1 = 3,
            IMP2 = 4,
            Unknown = 0xFF,
            // names the heat plugin (031) uses: Heat/Energy is channel 0 (WMZ), Cold/Liquid
            // channel 1 (KMZ), the pulse inputs Imp1/Wm1 and Imp2/Wm2 channels 2 and 3 counted
            // from IMP_BASE; an unknown medium is INVALID
            NONE = None,
            INVALID = Unknown,
            Undefined = Unknown,
            Heat = WMZ,
            Energy = WMZ,
            Cold = KMZ,
            Liquid = KMZ,
            IMP_BASE = IMP1,
            Imp1 = IMP1,
            Wm1 = IMP1,
            Power = IMP1,
            Imp2 = IMP2,
            Wm2 = IMP2,
            Consumption = IMP2,
            // the name the module plugin (032) uses for a channel without a medium
            Reservered = None,
        }

        /// <summary>
        /// Named by the TranslateEnum attribute on EChannelMedium; its handler wraps
        /// TranslateFunct, so translated texts match ToString.
        /// </summary>
        private class TranslateNestedInternal : EnumTranslation<EChannelMedium>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return new TranslateEnum(TranslateFunct); }
            }
        }

        #region Properties

        /// <summary>
        /// Returns the communication channel number.
        /// </summary>
        public int Channel { get; protected set; }

        public override string TranslatedName
        {
            get { return String.Format("Channel {0} Medium", Channel); }
        }

        public override string Description
        {
            // With Channel 2 the text starts "Channel 2 Medium/Device type (", followed by the
            // current ItemValue and a closing parenthesis.
            get
            {
                string description = String.Format("Channel {0} Medium/Device type ({1})", Channel, ItemValue);
                return description;
            }
        }
        #endregion Properties

        #region Construction
        protected DataItemChannelBase(DataItemCollection itemCollection_, EDataItem id_, int channelNumber_, EChannelMedium value_,
            bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            this.Channel = channelNumber_;
            SetUIState(EUiState.Editable, false);
            SetUIState(EUiState.ReadOnly, true);    // not editable: read-only, so a write leaves it (IgnoreWrite)
            SetUIState(EUiState.Visible, true);
        }
        #endregion Construction

        #region Static
        /// <summary>
        /// Heat, warm-water and heat-inlet map to WMZ; water and both cooling load meter media map
        /// to KMZ; every other medium maps to Unknown (0xFF). This overload never returns None,
        /// SELF, IMP1 or IMP2.
        /// </summary>
        public static EChannelMedium ToChannelMedium(EMedium eMedium_)
        {
            EChannelMedium eChannelMedium;
            switch (eMedium_)
            {
                case EMedium.HEAT:
                case EMedium.WARM_WATER:
                case EMedium.HEAT_INLET:
                    eChannelMedium = EChannelMedium.WMZ;
                    break;

                case EMedium.WATER:
                case EMedium.COOLING_LOAD_METER_OUTLET:
                case EMedium.COOLING_LOAD_METER_INLET:
                    eChannelMedium = EChannelMedium.KMZ;
                    break;

                default:
                    eChannelMedium = EChannelMedium.Unknown;
                    break;
            }
            return eChannelMedium;
        }

        public static EChannelMedium ToChannelMedium(int channelNumber_, EMedium eMedium_)
        {
            // Channel 0 is SELF whatever the medium: (0, WATER) gives SELF while (1, WATER) gives
            // KMZ. Negative numbers get no special case and go through the medium mapping.
            if (channelNumber_ == 0)
            {
                return EChannelMedium.SELF;
            }
            EChannelMedium eChannelMedium = ToChannelMedium(eMedium_);
            return eChannelMedium;
        }
        #endregion Static

        #region Translation

        public static string TranslateFunct(EChannelMedium eChannelMedium_)
        {
            // The switch is on values, so every alias gets its value's text: Heat and Energy both
            // give "WMZ", and Reservered gives "None". Any number outside the seven defined
            // values, such as (EChannelMedium)7, throws ArgumentOutOfRangeException.
            switch (eChannelMedium_)
            {
                case EChannelMedium.None:
                    return "None";
                case EChannelMedium.SELF:
                    return "SELF";
                case EChannelMedium.WMZ:
                    return "WMZ";
                case EChannelMedium.KMZ:
                    return "KMZ";
                case EChannelMedium.IMP1:
                    return "IMP1";
                case EChannelMedium.IMP2:
                    return "IMP2";
                case EChannelMedium.Unknown:
                    return "Unknown";
                default:
                    throw new ArgumentOutOfRangeException("eChannelMedium_");
            }
        }

        public override string ToString()
        {
            // EnumValue is cast back to EChannelMedium, so a stored value outside the seven
            // defined ones makes ToString throw as well.
            string value = TranslateFunct((EChannelMedium)this.EnumValue);
            return value;
        }
        #endregion Translation
    }
}
