/*
 * Holds one M-Bus value as a 64-bit integer. Constructors and LoadFrom pass input through
 * SetDataValue, which reduces it to an Int64 plus a flag telling whether a value is held. The
 * stored number, or null on failure, then goes to the base LoadFrom. Unsigned 64-bit input is kept
 * as its bit pattern and read back through UInt64Value. Write emits the data information block,
 * the value information block and the raw data in that order, while subclasses choose the data
 * field type, id and units.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Mbus.ValuesBigInteger {
    public abstract class MbusValueBigInteger : MbusValue {
        #region data
        private Int64 _dataValue = 0;
        /// <summary>
        /// False until a conversion succeeds; while false, DataValue, Int64Value and UInt64Value
        /// return null instead of the 0 held in _dataValue.
        /// </summary>
        private bool _isDataValueSet = false;
        #endregion // data

        #region Constructor/Destructor
        protected MbusValueBigInteger(int sizeInBytes_, Int64 i64Val_)
            : base(sizeInBytes_) {
            bool success = SetDataValue(i64Val_);
            if (success) {
                base.LoadFrom(_dataValue);
            } else {
                base.LoadFrom(null);
            };
        }
        /// <summary>
        /// The unchecked cast keeps the bits: UInt64.MaxValue is stored as -1 and UInt64Value
        /// returns 18446744073709551615 again.
        /// </summary>
        protected MbusValueBigInteger(int sizeInBytes_, UInt64 ui64Val_)
            : this(sizeInBytes_, unchecked((Int64) ui64Val_)) {
        }

        #endregion // Constructor/Destructor

        protected bool SetDataValue([AllowNull]object data_) {
            // An MbusValue source is unwrapped to its DataValue, so a source without a value
            // leaves this one unset too.
            var mb = data_ as MbusValue;
            if (mb != null) {
                data_ = mb.DataValue;
            }
            Int64? x = null;
            if (data_ != null) {
                if (data_ is UInt64) {
                    x = unchecked((Int64) (UInt64) data_);
                } else if (data_ is Int64) {
                    x = (Int64) data_;
                } else {
                    // Other types go through the ToInt64 extension; its result is used only when
                    // it reports success.
                    Int64 converted;
                    if (data_.ToInt64(out converted)) {
                        x = converted;
                    }
                }
            }
            if (x != null) {
                _dataValue = x.Value;
                _isDataValueSet = true;
            } else {
                _dataValue = 0;
                _isDataValueSet = false;
                SetValid(false);
            }
            return x != null;
        }

        public override void LoadFrom([AllowNull] dynamic data_) {
            bool success = SetDataValue(data_);
            if (success) {
                base.LoadFrom(_dataValue);
            } else {
                base.LoadFrom(null);
            };
        }

        #region overrides
        public override EValueType ValueType {
            get { return EValueType.BigInteger; }
        }

        public override dynamic DataValue {
            get {
                if (!_isDataValueSet) return null;

                return _dataValue;
            }
        }

        public override long? Int64Value {
            get {
                if (!_isDataValueSet) return null;

                return _dataValue;
            }
        }


        public override UInt64? UInt64Value {
            get {
                if (!_isDataValueSet) return null;

                return unchecked((UInt64) _dataValue);
            }
        }

        public override bool IsDataContainer {
            get { return false; }
        }

        public override long Write(MbusStreamWriter streamWriter_) {
            if (streamWriter_ == null) { throw new ArgumentNullException("streamWriter_"); }

            long streamPosStart = streamWriter_.Position;

            var dataFieldType = GetDataType();

            MbusRawDataW rawData = new MbusRawDataW(dataFieldType, MbusValue.EValueType.BigInteger);
            rawData.Value = _dataValue;
            Byte storageNumber = 0;
            // Storage number 1 is written when Id shares any bit with PrefixStorageNumber,
            // otherwise 0.
            if ((Id & MbusConst.EOBJECT_ID.PrefixStorageNumber) != 0) {
                storageNumber = 1;
            }
            MbusDataInformationBlock.EFunctionField funcField = GetFunctionField();
            MbusDataInformationBlock dib = new MbusDataInformationBlock(dataFieldType, funcField, storageNumber);
            MbusValueInformationBlock vib = CreateVif();

            dib.Write(streamWriter_);
            vib.Write(streamWriter_);
            rawData.Write(streamWriter_);
            long streamPosEnd = streamWriter_.Position;
            // SizeInBytes becomes the full encoded length, DIB and VIB included, not just the data
            // bytes.
            SizeInBytes = (Byte)(streamPosEnd - streamPosStart);
            return (streamPosEnd - streamPosStart);
        }

        private MbusDataInformationBlock.EFunctionField GetFunctionField() {
            MbusDataInformationBlock.EFunctionField funcField = GetBaseFuncField();
            return funcField;
        }

        protected virtual EDataFieldType GetDataType() {
            return EDataFieldType.Integer64;
        }

        /// <summary>
        /// The VIF is manufacturer-specific, with the low byte of Id as its code; for example, an
        /// Id ending in 0x2A gives code 0x2A.
        /// </summary>
        internal virtual MbusValueInformationBlock CreateVif() {
            var vifS = new MbusValueInformationBlock(MbusValueInformationField.EVifType.ManufacturerSpecific,
                                                     (Byte)((UInt32)Id & 0xFF));
            return vifS;
        }


        public override IEnumerable<MbusValue> GetList() {
            throw new NotImplementedException();
        }

        protected string GetDataValueExString() {
            EDataFieldType dataFieldType = GetDataType();
            bool isSigned = dataFieldType.IsSignedFieldType();

            byte sizeInBytes = dataFieldType.GetDataSize();
            bool isBigVal = false;
            if (sizeInBytes > 4) {  // sizeInBytes is unsigned
                isBigVal = true;
            }
            // The hex width is the field type's byte count: if GetDataSize gives 8, the format is
            // 0x{0:X08}={0}, so 255 prints as 0x000000FF=255.
            String formatString = "0x{0:X0" + sizeInBytes + "}={0}";

            object val = null;
            // Unsigned field types show the stored bits as UInt64, so -1 appears as
            // 18446744073709551615; sizes up to 4 read _dataValue directly instead of Int64Value.
            if (isBigVal && Int64Value != null) {
                if (isSigned) {
                    val = Int64Value.Value; 
                } else {
                    val = unchecked((UInt64) Int64Value.Value); 
                }
            } else {
                if (isSigned) {
                    val = _dataValue;
                } else {
                    val = unchecked((UInt64) _dataValue);
                }
            }

            formatString = String.Format(formatString, val);
            return formatString;
        }

        public override string ToExString() {
            string exString = GetDataValueExString();
            if (String.IsNullOrEmpty(exString)) return exString;

            // The unit is appended after one space when the subclass defines one.
            if (!String.IsNullOrEmpty(MeasureUnit)) {
                exString = exString + " " + MeasureUnit;
            }
            return exString;
        }
        #endregion // overrides
    }
}
