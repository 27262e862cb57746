/*
 * Event data for a serial-number change on one channel, holding the channel index, the numeric
 * value and its text form, with null text stored as empty.
 */
using System;


namespace Taldetec.Api.Gui.Design.Base.Common {
    public class SerialNumberChangedEventArgs : EventArgs {
        public int ChannelIdx { get; private set; }
        public int SerialNumber { get; private set; }
        public string SerialNumberText { get; private set; }


        public SerialNumberChangedEventArgs(int channelIdx_, int serialNumber_, string strSerialNumber_) {
            ChannelIdx = channelIdx_;
            SerialNumber = serialNumber_;
            SerialNumberText = strSerialNumber_ ?? string.Empty;
        }

        public override string ToString() {
            // The number is printed twice, in decimal and in hex: channel 1, serial 255 and text
            // 'x' give 1: 255=0xFF='x'.
            string str = string.Format("{0}: {1}=0x{1:X}='{2}'", ChannelIdx, SerialNumber, SerialNumberText);
            return str;
        }
    }
}
