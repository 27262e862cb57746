/*
 * Stands in for the communication line in M-Bus protocol tests. Every written frame is copied into
 * Written, and Read hands back Answer once and then clears it. With RspUd set, each Write also
 * prepares the next Answer: a long frame around RspUd when the written frame is a REQ_UD2 short
 * frame, and the single character E5 for any other frame. SentSndUd and Hex let tests compare what
 * was sent as hex text.
 */
namespace Taldetec.Tests.Mbus
{
    using System;
    using System.Collections.Generic;
    using Taldetec.Api.Common.Communication.Interfaces;
    using Taldetec.Api.Core.CommonHandlers;

    /// <summary>
    /// Communication that keeps what the protocol writes and hands back one prepared answer; with RspUd set,
    /// a meter at the end of the line: E5 to SND_NKE and SND_UD, that RSP_UD to REQ_UD2.
    /// </summary>
    public class FakeMbusLine : ICommunicationAsync
    {
        /// <summary>
        /// The single character E5 is the acknowledgement that a meter gives to SND_NKE and SND_UD.
        /// </summary>
        private static readonly byte[] E5 = { 0xE5 };

        /// <summary>
        /// Holds one copy per Write, in call order.
        /// </summary>
        public List<byte[]> Written = new List<byte[]>();

        /// <summary>
        /// Becomes null after each Read, so DataReady is false until something new is prepared.
        /// </summary>
        public byte[] Answer;

        /// <summary>
        /// While this is null, writes are only recorded and no answer is prepared.
        /// </summary>
        public byte[] RspUd;

        public event OnDataReadyHandler OnDataSend;

        public event OnDataReadyHandler OnDataReceived;

        public long Position { get; set; }

        public bool DataReady
        {
            get { return Answer != null; }
        }

        public bool CanSeek
        {
            get { return false; }
        }

        public bool CanReadAsync
        {
            get { return false; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public bool Init()
        {
            return true;
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public int ReadByte()
        {
            return -1;
        }

        /// <summary>
        /// Returns the prepared answer once, with its length, or 0 and null when none is waiting.
        /// </summary>
        public int Read(out byte[] buffer_)
        {
            buffer_ = Answer;
            Answer = null;
            return (buffer_ != null) ? buffer_.Length : 0;
        }

        public void WriteByte(byte value_)
        {
            Write(new[] { value_ }, 1);
        }

        public void Write(byte[] buffer_, int length_)
        {
            byte[] frame = new byte[length_];
            // Copies only the first length_ bytes, so later changes to the caller's buffer do not
            // alter the recorded frame.
            Array.Copy(buffer_, frame, length_);
            Written.Add(frame);
            if (RspUd == null)
            {
                return;
            }

            // A short frame (10h) carries the C field at index 1; a long frame (68h L L 68h)
            // carries it at index 4.
            byte control = (frame[0] == 0x10) ? frame[1] : frame[4];
            // The mask 4Fh drops the FCB and FCV bits, so both 5Bh and 7Bh give 4Bh, which is
            // REQ_UD2.
            bool reqUd2 = (frame[0] == 0x10) && ((control & 0x4F) == 0x4B);
            Answer = reqUd2 ? LongFrame(RspUd) : E5;
        }

        public void BreakAsync()
        {
        }

        public void ReadAsyncStart()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The SND_UD long frames sent (C 53h or 73h), as hex.
        /// </summary>
        public List<string> SentSndUd()
        {
            var frames = new List<string>();
            foreach (byte[] frame in Written)
            {
                // With the same mask, SND_UD 53h and 73h both give 43h; only long frames are
                // checked.
                if (frame[0] == 0x68 && (frame[4] & 0x4F) == 0x43)
                {
                    frames.Add(Hex(frame));
                }
            }
            return frames;
        }

        /// <summary>
        /// A long frame 68 L L 68 [telegram] CS 16 around the given telegram bytes.
        /// </summary>
        public static byte[] LongFrame(params byte[] telegram_)
        {
            // L is the telegram length and appears twice. For telegram 08 05 the frame is 68 02 02
            // 68 08 05 0D 16.
            var frame = new List<byte> { 0x68, (byte)telegram_.Length, (byte)telegram_.Length, 0x68 };
            frame.AddRange(telegram_);
            byte cs = 0;
            foreach (byte b in telegram_)
            {
                // The byte sum wraps modulo 256, as the M-Bus checksum requires.
                cs += b;
            }
            frame.Add(cs);
            frame.Add(0x16);
            return frame.ToArray();
        }

        public static string Hex(byte[] data_)
        {
            // BitConverter gives 4F-01-11; replacing the dashes gives "4F 01 11".
            return BitConverter.ToString(data_).Replace("-", " ");
        }
    }
}
