/*
 * Reads M-Bus data from a stream, either one supplied by the caller or an owned MemoryStream built
 * from a byte buffer or a hex string. Bytes, little-endian words and double words, and BCD-coded
 * values are read at the current position, and short input is marked by 0xFF-filled sentinels and
 * an end-of-stream flag. PushPosition and PopPosition let a parser save and restore positions in
 * pairs, RevertRead steps back, and GetChecksum sums the next bytes. Reads add to the static
 * BytesRead counter, which all instances share until ResetCounter clears it. Dispose closes the
 * stream and disposes it only when owned.
 */
namespace Taldetec.Api.Mbus
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Taldetec.Api.Data;
    using Taldetec.Api.Exception;

    public class MbusStreamReader : IDisposable
    {
        #region Data Members

        /// <summary>
        /// Becomes null after Dispose; the reading members test for null and return -1, 0 or 0xFF
        /// instead of reading.
        /// </summary>
        private Stream _readStream;

        /// <summary>
        /// True only for the MemoryStreams built by the buffer and hex constructors; it decides
        /// whether Dispose also disposes the stream.
        /// </summary>
        private bool _isOwnStream;

        /// <summary>
        /// Holds positions saved by PushPosition, which PopPosition takes back last-in first-out;
        /// Dispose sets it to null.
        /// </summary>
        private Stack<long> _positionStack = new Stack<long>();

        /// <summary>
        /// Cached copy of the whole stream content returned by RawData; the hex constructor fills
        /// it up front.
        /// </summary>
        private byte[] _rawData = null;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the bytes read.
        /// </summary>
        public static uint BytesRead { get; set; }

        /// <summary>
        /// Returns -1 when there is no stream or the stream throws, e.g. when it cannot seek;
        /// PushPosition treats a negative value as unknown.
        /// </summary>
        public virtual long Position
        {
            get
            {
                long pos = -1;
                if (this._readStream != null)
                {
                    try
                    {
                        pos = this._readStream.Position;
                    }
                    catch
                    {
                        pos = -1;
                    }
                }
                return pos;
            }
        }

        public virtual long Length
        {
            get
            {
                long length = -1;

                if (this._readStream != null)
                {
                    try
                    {
                        length = this._readStream.Length;
                    }
                    catch
                    {
                        length = -1;
                    }
                }

                return length;
            }
        }

        /// <summary>
        /// Counts the bytes left from the current position. It is 0 when length or position is
        /// unknown, or when the position lies past the end, e.g. Length 10 and Position 12 give 0.
        /// </summary>
        public virtual long RestLength
        {
            get
            {
                long length = 0;

                if (this.Length >= 0 && this.Position >= 0)
                {
                    length = this.Length - this.Position;
                    if (length < 0)
                    {
                        length = 0;
                    }
                }
                return length;
            }
        }

        /// <summary>
        /// Reads the whole stream once from offset 0 and caches it, restoring the current position
        /// with a Push/Pop pair around the read. Only streams of 1 to 299 bytes are read; longer,
        /// empty or unknown-length streams return null unless the cache was already filled. The
        /// read adds to BytesRead and needs a seekable stream.
        /// </summary>
        public byte[] RawData
        {
            get
            {
                int length = (int)this.Length;

                if (this._rawData == null && length > 0 && length < 300)
                {
                    this.PushPosition();
                    this._readStream.Position = 0;

                    byte[] buffer = new byte[length];
                    int numBytes = this.Read(buffer);
                    this.PopPosition();

                    if (numBytes <= 0)
                    {
                        this._rawData = null;
                    }
                    else if (numBytes < length)
                    {
                        // A short read is trimmed, e.g. a length of 20 with 12 bytes read caches a
                        // 12-byte array.
                        this._rawData = new byte[numBytes];
                        for (int i = 0; i < numBytes; i++)
                        {
                            this._rawData[i] = buffer[i];
                        }
                    }
                    else
                    {
                        this._rawData = buffer;
                    }
                }
                return this._rawData;
            }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     <para>
        ///         Initializes a new instance of Taldetec.Api.Mbus.MbusStreamReader.
        ///     </para>
        /// </summary>
        /// <param name="readStream_">Stream for spreading data.</param>
        public MbusStreamReader(Stream readStream_)
        {
            this._readStream = readStream_;
            this._isOwnStream = false;
        }

        /// <summary>
        ///     <para>
        ///         Initializes a new instance of Taldetec.Api.Mbus.MbusStreamReader.
        ///     </para>
        /// </summary>
        /// <param name="buffer_">Buffer for spreading data.</param>
        /// <param name="length_">Length of buffer.</param>
        public MbusStreamReader(byte[] buffer_, int length_)
        {
            // The read-only MemoryStream wraps the first length_ bytes of the caller's buffer
            // without copying it.
            this._readStream = new MemoryStream(buffer_, 0, length_, false);
            this._isOwnStream = true;
        }

        /// <summary>
        ///     <para>
        ///         Initializes a new instance of Taldetec.Api.Mbus.MbusStreamReader.
        ///     </para>
        /// </summary>
        /// <param name="hexBuffer_">Buffer in hexadecimal representation for spreading data.</param>
        public MbusStreamReader(string hexBuffer_)
        {
            // A null string counts as empty; the decoded bytes serve as both the stream content
            // and the RawData cache.
            this._rawData = Convertor.HexStringToBytes(hexBuffer_ ?? string.Empty);
            this._readStream = new MemoryStream(this._rawData, 0, this._rawData.Length, false);
            this._isOwnStream = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rewinds to offset 0 and leaves the position stack as it is.
        /// </summary>
        public void Reset()
        {
            if (this._readStream != null)
            {
                this._readStream.Position = 0;
            }
        }

        /// <summary>
        /// Reads the next length_ bytes, advancing the stream, and returns their sum modulo 256,
        /// e.g. 0x80 and 0x90 give 0x10. It returns 0 when length_ is not positive, when there is
        /// no stream or when nothing was read; bytes missing at the end count as zero.
        /// </summary>
        public byte GetChecksum(int length_)
        {
            byte checkSum = 0;

            if (length_ > 0)
            {
                byte[] buffer = new byte[length_];
                int numBytes = -1;

                if (this._readStream != null)
                {
                    numBytes = this._readStream.Read(buffer, 0, buffer.Length);
                    // BytesRead grows by the requested length rather than by the count actually
                    // read.
                    BytesRead += (uint)buffer.Length;
                }

                if (numBytes > 0)
                {
                    for (int i = numBytes; i < length_; i++)
                    {
                        buffer[i] = 0;
                    }
                    checkSum = MbusStreamHelper.CalculateChecksum(buffer);
                }
            }

            return checkSum;
        }

        /// <summary>
        /// Saves the current position on the stack and returns it; an unknown position (-1) is
        /// returned but not pushed.
        /// </summary>
        public long PushPosition()
        {
            long pos = this.Position;
            if (pos >= 0 && this._positionStack != null)
            {
                this._positionStack.Push(pos);
            }
            return pos;
        }

        /// <summary>
        /// Restores the most recently pushed position and returns it; with an empty stack nothing
        /// moves and -1 is returned. It throws when the stream cannot seek, even if the stack is
        /// empty.
        /// </summary>
        public long PopPosition()
        {
            if (this._readStream == null)
            {
                return -1;
            }

            if (!this._readStream.CanSeek)
            {
                throw new TaldetecStreamMustSupportSeekException();
            }

            long pos = -1;

            if (this._positionStack.Count > 0)
            {
                pos = this._positionStack.Pop();
            }

            if (pos >= 0)
            {
                pos = this._readStream.Seek(pos, SeekOrigin.Begin);
            }
            return pos;
        }

        /// <summary>
        /// Fills the buffer from the current position and returns the count read, or -1 without a
        /// stream. The buffer is zeroed first, so any part beyond the end of the stream reads as 0.
        /// </summary>
        public virtual int Read(byte[] buffer_)
        {
            int numBytes = -1;

            for (int i = 0; i < buffer_.Length; i++)
            {
                buffer_[i] = 0;
            }

            if (this._readStream != null)
            {
                numBytes = this._readStream.Read(buffer_, 0, buffer_.Length);
                BytesRead += (uint)numBytes;
            }

            return numBytes;
        }

        /// <summary>
        /// Moves the position back by numBytes_ and returns the new position, e.g. RevertRead(4) at
        /// position 10 returns 6. A zero count and a position at 0 or unknown return the current
        /// position without moving.
        /// </summary>
        public long RevertRead(uint numBytes_)
        {
            if (this._readStream == null)
            {
                return -1;
            }

            long position = this.Position;

            if (numBytes_ == 0)
            {
                return position;
            }

            if (position <= 0)
            {
                return position;
            }

            if (!this._readStream.CanSeek)
            {
                throw new TaldetecStreamMustSupportSeekException();
            }

            position = this._readStream.Seek(-(long)numBytes_, SeekOrigin.Current);
            return position;
        }

        /// <summary>
        /// At the end of the stream, or without one, returns 0xFF and sets eof_. Since 0xFF is also
        /// a legal data byte, callers must test eof_; only bytes actually read count toward
        /// BytesRead.
        /// </summary>
        public virtual byte GetByte(out bool eof_)
        {
            if (this._readStream == null)
            {
                eof_ = true;

                return 0xFF;

            }

            eof_ = false;

            int nextByte = this._readStream.ReadByte();
            if (nextByte == -1)
            {
                eof_ = true;

                nextByte = 0xFF;
            }
            else
            {
                BytesRead++;
            }

            return (byte)(nextByte & 0xFF);
        }

        /// <summary>
        /// Example: bytes 0x34 then 0x12 give 0x1234. If the second byte is missing, the first is
        /// still consumed and 0xFFFF is returned with eof_ set.
        /// </summary>
        public virtual ushort GetWord(out bool eof_)
        {
            ushort data = 0xFFFF;

            byte byte0 = this.GetByte(out eof_);
            if (!eof_)
            {
                byte byte1 = this.GetByte(out eof_);
                if (!eof_)
                {
                    // Reder sendet des LSB zuerst
                    data = (ushort)(byte0 | (byte1 << 8));
                }
            }

            return data;
        }

        /// <summary>
        /// Combines two words, low word first, e.g. 0x5678 and 0x1234 give 0x12345678. A short read
        /// returns 0xFFFFFFFF with eof_ set.
        /// </summary>
        public virtual uint GetDWord(out bool eof_)
        {
            uint data = 0xFFFFFFFF;

            ushort word0 = this.GetWord(out eof_);

            if (!eof_)
            {
                ushort word1 = this.GetWord(out eof_);

                if (!eof_)
                {
                    data = word0 | (((uint)word1) << 16);
                }
            }

            return data;
        }

        /// <summary>
        /// Decodes one BCD byte through Convertor.Bcd2ToByte and returns 255 at the end of the
        /// stream; there is no eof flag, so callers see only this sentinel.
        /// </summary>
        public virtual byte GetBcdByte()
        {
            byte data = 255;

            bool eof;
            byte byte0 = this.GetByte(out eof);

            if (!eof)
            {
                Convertor.Bcd2ToByte(byte0, ref data);
            }

            return data;
        }

        /// <summary>
        /// Reads two BCD bytes, lower two digits first: 0x34 then 0x12 decode to 34 and 12, giving
        /// 12*100 + 34 = 1234. It stops after the first byte when that byte yields 0xFF and returns
        /// 0xFFFF.
        /// </summary>
        public virtual ushort GetBcdWord()
        {
            ushort data = 0xFFFF;

            byte byte0 = this.GetBcdByte();
            if (byte0 != 0xFF)
            {
                byte byte1 = this.GetBcdByte();
                if (byte1 != 0xFF)
                {
                    data = (ushort)(byte1 * 100 + byte0);
                }
            }

            return data;
        }

        /// <summary>
        /// Reads two BCD words, low word first: 5678 and 1234 give 1234*10000 + 5678 = 12345678.
        /// The result is 0xFFFFFFFF when either word is 0xFFFF.
        /// </summary>
        public virtual uint GetBcdDWord()
        {
            uint data = 0xFFFFFFFF;

            ushort word0 = this.GetBcdWord();

            if (word0 != 0xFFFF)
            {
                ushort word1 = this.GetBcdWord();

                if (word1 != 0xFFFF)
                {
                    data = word1 * ((uint)10000) + word0;
                }
            }

            return data;
        }

        /// <summary>
        /// Closes the stream whether it is owned or not and keeps the reference; Dispose calls this
        /// too.
        /// </summary>
        public virtual void Close()
        {
            if (this._readStream != null)
            {
                this._readStream.Close();
            }
        }

        /// <summary>
        /// Clears the counter that all readers share.
        /// </summary>
        public static void ResetCounter()
        {
            BytesRead = 0;
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Releases resources.
        /// </summary>
        public void Dispose()
        {
            // After this the stream, cache and stack are null, so most members return their
            // no-stream results.
            this.DisposeReadStream();
            this._rawData = null;
            this._positionStack = null;
        }

        /// <summary>
        /// Releases the read stream.
        /// </summary>
        private void DisposeReadStream()
        {
            try
            {
                // Exceptions from closing are swallowed so that an owned stream still gets
                // disposed.
                this.Close();
            }
            catch
            {
                // catch all exceptions
            }

            if (this._isOwnStream)
            {
                try
                {
                    this._readStream.Dispose();
                }
                catch
                {
                    // catch all exceptions
                }
            }
            // The reference is dropped for caller-supplied streams as well; those were closed
            // above but not disposed.
            this._readStream = null;
        }

        #endregion

        #endregion
    }
}
