namespace Taldetec.Api.Mbus
{
    #region using

    using System;
    using System.IO;

    using Taldetec.Api.Data;
    using Taldetec.Api.Mbus.Exception;

    #endregion

    /// <summary>
    ///     <para>
    ///         Stream for writing M-Bus data in given medium.
    ///         Like a file, memory buffer or communications.
    ///     </para>
    /// </summary>
    public class MbusStreamWriter : IDisposable
    {
        #region Properties

        /// <summary>
        /// Shared by all writers, counting every byte written since the last ResetCounter.
        /// </summary>
        public static uint BytesWritten { get; private set; } 

        /// <summary>
        ///     <para>
        ///         Gets a Int64 which represents the written length in bytes.
        ///     </para>
        /// </summary>
        public long Length
        {
            get
            {
                long length = -1;

                if (this.WriteStream != null)
                {
                    try
                    {
                        length = this.WriteStream.Length;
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
        ///     <para>
        ///         The stream written to.
        ///     </para>
        /// </summary>
        public Stream WriteStream { get; private set; }

        public long Position
        {
            get
            {
                long pos = -1;
                if (this.WriteStream != null)
                {
                    try
                    {
                        pos = this.WriteStream.Position;
                    }
                    catch
                    {
                        pos = -1;
                    }
                }
                return pos;
            }

            set
            {
                this.WriteStream.Position = value;
            }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     <para>
        ///         Initializes a new instance of the <see cref="MbusStreamWriter" /> class. 
        ///     </para>
        /// </summary>
        /// <param name="stream_"></param>
        public MbusStreamWriter(Stream stream_)
        {
            this.WriteStream = stream_;
        }

        /// <summary>
        ///     <para>
        ///         Initializes a new instance of the <see cref="MbusStreamWriter" /> class. 
        ///     </para>
        /// </summary>
        /// <param name="buffer_">
        ///     <para>
        ///         Buffer, the way memory for writing M-Bus messages in destination medium 
        ///         (like a serial port.
        ///     </para>
        /// </param>
        public MbusStreamWriter(byte[] buffer_)
        {
            // A fixed-size MemoryStream, so writing past the end of the buffer throws.
            this.WriteStream = new MemoryStream(buffer_);
        }

        /// <summary>
        /// Initializes a new instance of MbusStreamWriter in the memory.
        /// A given byte array is used.
        /// </summary>
        /// <param name="hexBuffer_">Buffer in hexadecimal representation</param>
        public MbusStreamWriter(string hexBuffer_)
        {
            byte[] tmp = Convertor.HexStringToBytes(hexBuffer_ ?? string.Empty);
            this.WriteStream = new MemoryStream(tmp);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Marks where the checksum region starts; CalculateChecksum sums from here up to the
        /// current position.
        /// </summary>
        public void SaveCurrentStreamPosition()
        {
            if (this.WriteStream != null)
            {
                if (!this.WriteStream.CanSeek)
                {
                    throw new MbusStreamNotSupportSeek();
                }

                this._savedPosition = this.WriteStream.Position;
            }
        }

        /// <summary>
        /// Sums the bytes between the saved position and the current position, e.g. 01 02 03 gives
        /// 06, then puts the position back.
        /// </summary>
        public byte CalculateChecksum()
        {
            byte checkSum = 0;

            if (this.WriteStream != null)
            {
                if (!this.WriteStream.CanSeek)
                {
                    throw new MbusStreamNotSupportSeek();
                }

                long oldPos = this.WriteStream.Position;

                long savedPos = this._savedPosition;
                if (savedPos < 0)
                {
                    savedPos = 0;
                }

                try
                {
                    long length = oldPos - savedPos; // Checksummenlänge
                    // The region must be 1 to 256 bytes long; with no saved position it starts at
                    // 0.
                    if (length <= 0 || length > 256)
                    {
                        throw new MbusWrongStreamPositionForChecksumCalculation(length);
                    }

                    this.WriteStream.Position = savedPos;

                    byte[] buffer = new byte[length];
                    this.WriteStream.Read(buffer, 0, (int)length);

                    checkSum = MbusStreamHelper.CalculateChecksum(buffer);
                }
                finally
                {
                    this.WriteStream.Position = oldPos;
                }
            }

            return checkSum;
        }

        /// <summary>
        ///     <para>
        ///         write byte buffer to the memory.
        ///     </para>
        /// </summary>
        /// <param name="buffer_">
        ///     <para>
        ///         the byte buffer.
        ///     </para>
        /// </param>
        public virtual void Write(byte[] buffer_)
        {
            this.WriteStream.Write(buffer_, 0, buffer_.Length);

            BytesWritten += (uint)buffer_.Length;
        }

        /// <summary>
        ///     <para>
        ///         Converts the HEX buffer to a byte buffer, and
        ///         writes it to the memory.
        ///     </para>
        /// </summary>
        /// <param name="buffer_">
        ///     <para>
        ///         the HEX buffer.
        ///     </para>
        /// </param>
        public virtual void Write(string buffer_)
        {
            byte[] data = Convertor.HexStringToBytes(buffer_);
            this.Write(data);
        }

        /// <summary>
        ///     <para>
        ///         Writes one byte to the memory.
        ///     </para>
        /// </summary>
        /// <param name="data_">
        ///     <para>
        ///         the byte.
        ///     </para>
        /// </param>
        public virtual void Write(byte data_)
        {
            this.WriteStream.WriteByte(data_);
            BytesWritten++;
        }

        public static void ResetCounter()
        {
            BytesWritten = 0;
        }

        /// <summary>
        ///     <para>
        ///         Releasing of all used resources.
        ///         This method terminates the memory-manager.
        ///     </para>
        /// </summary>
        public void Dispose()
        {
            if (this.WriteStream != null)
            {
                try
                {
                    this.WriteStream.Flush();
                }
                catch
                {
                    // catch all exceptions
                }
                this.WriteStream = null;
            }
        }

        #endregion

        /// <summary>
        /// -1 means no position has been saved yet.
        /// </summary>
        private long _savedPosition = -1;
    }
}
