/*
 * Turns a byte array into text by reading it from the last byte to the first, one character per
 * byte, and exposes the result as DataValue and PlainText.
 */
using System;
using System.Collections.Generic;

namespace Taldetec.Api.Mbus.ValuesCommon {
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly.
    /// </summary>
    class MbusValuePlainText : MbusValue {
        readonly string _plainText;

        public MbusValuePlainText(Byte[] data_)
            : base(data_ != null ? data_.Length : 0) {
            _plainText = String.Empty;
            if (data_ != null) {
                // Bytes are read in reverse order: 0x43, 0x42, 0x41 give "ABC".
                for (int i = data_.Length - 1; i >= 0; i--) {
                    // Each byte becomes the char with the same code, 0 to 255; no text encoding is
                    // applied.
                    char c = (char) (data_[i]);
                    _plainText += c;
                }
            }
        }

        #region overrides
        public override long Write(MbusStreamWriter streamWriter_) {
            throw new NotImplementedException();
        }

        public override string Name {
            get { return "PlainText"; }
        }
        public override string MeasureUnit {
            get { return String.Empty; }
        }
        public override string MeasureUnitLong {
            get { return String.Empty; }
        }
        public override EValueType ValueType {
            get { return EValueType.String; }
        }
        public override dynamic DataValue {
            get { return _plainText; }
            protected set { ; }
        }
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.PlainText; } }
        public override IEnumerable<MbusValue> GetList() {
            throw new NotImplementedException();
        }
        #endregion // overrides

        public override bool IsDataContainer {
            get { return false; }
        }

        public string PlainText {
            get { return _plainText; }
        }
    }

}
