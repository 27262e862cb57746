/*
 * Wraps a raw byte sequence as a unitless M-Bus value whose DataValue is the stored array itself.
 * The array passed to the constructor or to LoadFrom is kept by reference. Write sends it to the
 * stream, byte-reversed when InvertedWrite is set. ToString and ToExString render it from the last
 * byte to the first.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.Api.Mbus.ValuesCommon
{
    public abstract class MbusValueBytesSequence : MbusValue
    {
        #region MbusValue As Object properties
        public override string MeasureUnit => string.Empty;

        public override string MeasureUnitLong => string.Empty;

        public override MbusValue.EValueType ValueType => MbusValue.EValueType.BytesSequence;

        public override object DataValue => BytesValue;
        #endregion

        #region Properties

        protected byte[] BytesValue { get; private set; }

        public override bool IsDataContainer => false;

        protected bool InvertedWrite { get; private set; }

        #endregion

        #region Constructor
        /// <summary>
        /// The base receives the array length as the size, or 0 when dataValue_ is null; a null
        /// array is still stored.
        /// </summary>
        protected MbusValueBytesSequence(byte[] dataValue_, bool invertedWrite_)
            : base(dataValue_?.Length ?? 0)
        {
            BytesValue = dataValue_;
            InvertedWrite = invertedWrite_;
        }
        #endregion

        #region Overrides MbusValue

        /// <summary>
        /// Accepts a byte array, stored as given, or a single byte, wrapped in a one-element array;
        /// any other input, including null, clears BytesValue and marks the value invalid.
        /// </summary>
        public override void LoadFrom(object data_)
        {
            byte[] ba = data_ as byte[];
            if (ba != null)
            {
                BytesValue = ba;
                base.LoadFrom(BytesValue);
            }
            else if (data_ is byte)
            {
                BytesValue = new byte[] { (byte)data_ };
                base.LoadFrom(BytesValue);
            }
            else
            {
                BytesValue = null;
                base.LoadFrom(null);
                SetValid(false);
            }
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException(nameof(streamWriter_));
            }

            long startPosition = streamWriter_.Position;
            if (InvertedWrite && BytesValue != null && BytesValue.Length != 0)
            {
                // inverted write
                byte[] revBytes = (byte[])BytesValue.Clone();
                // Reversing a clone leaves BytesValue in its original order, so repeated writes
                // produce the same bytes.
                Array.Reverse(revBytes);
                streamWriter_.Write(revBytes);
            }
            else
            {
                streamWriter_.Write(BytesValue);
            }
            // Returns the number of bytes written, measured as the change in stream position.
            return streamWriter_.Position - startPosition;
        }

        public override IEnumerable<MbusValue> GetList()
        {
            throw new NotImplementedException();
        }

        public override string ToString()
        {
            string result = ToExString();
            return result;
        }

        public override string ToExString()
        {
            string result = string.Empty;
            if (BytesValue != null)
            {
                // Walks from the last byte to the first, printing bytes from 0x20 up as characters
                // and lower ones as x plus two hex digits; for example {0x41, 0x05} gives "x05A".
                for (int i = BytesValue.Length - 1; i >= 0; i--)
                {
                    byte bt = BytesValue[i];
                    if (bt >= 0x20)
                    {
                        result += ((char) bt).ToString();
                    }
                    else
                    {
                        result += "x" + bt.ToString("X2");
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
