/*
 * Describes the target of an M-Bus request: a one-based channel number plus an optional device
 * username and password. One subclass adds a primary address; the other adds a medium and accepts
 * only channels 3 and 4.
 */
using System;

namespace Taldetec.Api.Mbus.Interaction {
    public abstract class MbusChannelStruct {
        public UInt16 ChannelNum { get; protected set; }
        /// <summary>
        /// Channel numbers are one-based here: ChannelNum 1 is channel 0, up to ChannelNum 4 for
        /// channel 3.
        /// </summary>
        public bool IsChannel0 { get { return ChannelNum == 1; } }
        public bool IsChannel1 { get { return ChannelNum == 2; } }
        public bool IsChannel2 { get { return ChannelNum == 3; } }
        public bool IsChannel3 { get { return ChannelNum == 4; } }
        /// <summary>
        /// -1 is the unset default, so credentials count as set only when one of them is above 0; 0
        /// also reads as unset.
        /// </summary>
        public bool IsUserPasswordSet { get { return (DevUsername > 0 || DevPassword > 0); } }
        public int DevUsername { get; protected set; }
        public int DevPassword { get; protected set; }
        protected MbusChannelStruct(UInt16 channelNum_, int devUsername_ = -1, int devPassword_ = -1) {
            ChannelNum = channelNum_;
            DevUsername = devUsername_;
            DevPassword = devPassword_;
        }
    }

    public class MbusPrimAddrStruct : MbusChannelStruct {
        public byte PrimAddr { get; private set; }
        public MbusPrimAddrStruct(byte addr_, UInt16 channelNum_) : base(channelNum_) {
            PrimAddr = addr_;
        }
    }
    public class MbusMediumStruct : MbusChannelStruct {
        public Byte Medium { get; private set; }
        public MbusMediumStruct(byte medium_, UInt16 channelNum_, int devUsername_ = -1, int devPassword_ = -1) : base(channelNum_, devUsername_, devPassword_) {
            Medium = medium_;
            // Medium is assigned before the check; 3 and 4 are the channels that IsChannel2 and
            // IsChannel3 report.
            if (channelNum_ != 3 && channelNum_ != 4) {
                throw new ArgumentOutOfRangeException(
                    String.Format("Channel must be 3 or 4 (is: {0})", channelNum_), "channelNum_");
            }
        }
    }
}
