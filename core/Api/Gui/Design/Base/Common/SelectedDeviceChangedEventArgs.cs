/*
 * Event data for a change of the selected channel. It carries the channel count plus the new and
 * previous index and name, and stores null names as empty strings.
 */
using System;


namespace Taldetec.Api.Gui.Design.Base.Common {
    public class SelectedDeviceChangedEventArgs : EventArgs {
        public int ChannelCount { get; private set; }
        public int ChannelIdx { get; private set; }
        public string ChannelName { get; private set; }

        public int LastChannelIdx { get; private set; }
        public string LastChannelName { get; private set; }


        public SelectedDeviceChangedEventArgs(int channelCount_, int channelIdx_, string channelName_, int lastChannelIdx_, string lastChannelName_) {
            ChannelCount = channelCount_;
            ChannelIdx = channelIdx_;
            // Null names become empty, so ToString and handlers never see null here.
            ChannelName = channelName_ ?? string.Empty;

            LastChannelIdx = lastChannelIdx_;
            LastChannelName = lastChannelName_ ?? string.Empty;
        }

        public override string ToString() {
            // The text reads old --> new; last 0 'A' and new 2 'B' format as 0='A' --> 2='B'.
            string str = string.Format("{0}='{1}' --> {2}='{3}'", LastChannelIdx, LastChannelName, ChannelIdx, ChannelName);
            return str;
        }
    }
}
