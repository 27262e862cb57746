namespace Taldetec.Tests.Mbus
{
    using System;
    using System.Collections.Generic;
    using Taldetec.Api.Common.Communication.Interfaces;
    using Taldetec.Api.Core.CommonHandlers;

    /// <summary>
    /// Communication that keeps what the protocol writes and hands back one prepared answer.
    /// </summary>
    public class FakeMbusLine : ICommunicationAsync
    {
        public List<byte[]> Written = new List<byte[]>();

        public byte[] Answer;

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

        public int Read(out byte[] buffer_)
        {
            buffer_ = Answer;
            return (Answer != null) ? Answer.Length : 0;
        }

        public void WriteByte(byte value_)
        {
            Written.Add(new[] { value_ });
        }

        public void Write(byte[] buffer_, int length_)
        {
            byte[] copy = new byte[length_];
            Array.Copy(buffer_, copy, length_);
            Written.Add(copy);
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
        /// A long frame 68 L L 68 [telegram] CS 16 around the given telegram bytes.
        /// </summary>
        public static byte[] LongFrame(params byte[] telegram_)
        {
            var frame = new List<byte> { 0x68, (byte)telegram_.Length, (byte)telegram_.Length, 0x68 };
            frame.AddRange(telegram_);
            byte cs = 0;
            foreach (byte b in telegram_)
            {
                cs += b;
            }
            frame.Add(cs);
            frame.Add(0x16);
            return frame.ToArray();
        }

        public static string Hex(byte[] data_)
        {
            return BitConverter.ToString(data_).Replace("-", " ");
        }
    }
}
