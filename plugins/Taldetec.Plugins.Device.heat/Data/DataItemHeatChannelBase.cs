/*
 * Base for heat channel medium items. The constructor turns the zero enum value into INVALID
 * before passing it on. ToChannelMedium derives a medium from a channel number and a measured
 * medium, with a special rule for pulse channels.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device.Data.DataItemsChannel;

namespace Taldetec.Plugins.Device.heat.Data
{
    [Serializable]
    [ReadOnly(true)]
    public class DataItemHeatChannelBase : DataItemChannelBase
    {
        protected DataItemHeatChannelBase(DataItemCollection itemCollection_, EDataItem id_, int channelNumber_, EChannelMedium value_, bool isValid_, DataItemCategory category_)
        : base(itemCollection_, id_, channelNumber_, (value_ == (EChannelMedium)0) ? EChannelMedium.INVALID : value_, isValid_, category_)
        {
        }

        public static EChannelMedium ToChannelMedium(int channelNumber_, EMedium eMedium_)
        {
            if (DataItemsChannel.IsImp(channelNumber_))
            {
                // Pulse channels are numbered from IMP_BASE, starting at channel 2. For example,
                // channel 2 gives IMP_BASE and channel 3 gives IMP_BASE + 1.
                return (EChannelMedium)(((int)EChannelMedium.IMP_BASE) + channelNumber_ - 2); // kanal 2 valitava impulssin sisään laitetun mediumin mukaan, kanala  2..8 
            }
            EChannelMedium eValue = DataItemChannelBase.ToChannelMedium(eMedium_);
            // When the generic mapping gives no usable value, a valid channel falls back to the
            // enum value channelNumber + 1, for example 4 for channel 3. If that value is not
            // defined, the result is INVALID.
            if (eValue == EChannelMedium.INVALID || eValue == (EChannelMedium)0)
            {
                if (DataItemsChannel.IsValid(channelNumber_))
                {
                    eValue = ((object)(channelNumber_ + 1)).GetEnumValue(EChannelMedium.INVALID, true);
                }
            }
            return eValue;
        }

    }
}
