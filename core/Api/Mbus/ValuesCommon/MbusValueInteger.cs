/*
 * Holds an M-Bus integer of up to 32 bits together with its data field type and byte size. All
 * constructors and LoadFrom funnel into SetDataValue, which stores the full Int32 and marks the
 * value invalid when masking it to SizeInBytes changes it. The read properties mask with
 * SizeInBytes only while the value is valid. Init picks a data field type from size and signedness
 * when none is given. Write serialises DIB, VIB and raw data, and MbusValueVirtual reuses the
 * static GetInt32DataValue helper for conversion and masking.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus.ValuesCommon {
    public abstract class MbusValueInteger : MbusValue {
        #region data
        private int _dataValue = 0;
        /// <summary>
        /// When false there is no value, and the getters return null rather than the 0 kept in
        /// _dataValue.
        /// </summary>
        private bool _isDataValueSet = false;
        #endregion // data

        #region Constructor/Destructor
        protected MbusValueInteger()
            : this(4, 0, EDataFieldType.Integer32) {
        }

        /// <summary>
        /// A dfType_ of NoData lets Init derive the field type from the size and the sign of the
        /// value's type.
        /// </summary>
        protected MbusValueInteger(int sizeInBytes_, int i32Val_, EDataFieldType dfType_ = EDataFieldType.NoData)
            : base(sizeInBytes_) {
            Init(sizeInBytes_, i32Val_, dfType_);
        }
        protected MbusValueInteger(int sizeInBytes_, uint ui32Val_, EDataFieldType dfType_ = EDataFieldType.NoData)
            : base(sizeInBytes_) {
            Init(sizeInBytes_, ui32Val_, dfType_);
        }
        /// <summary>
        /// Init runs with sizeInBytes_ 4. SizeInBytes is then replaced by the field type's size,
        /// limited as in GetSizeInBytesFromDataFieldType, so later reads mask to that size.
        /// </summary>
        protected MbusValueInteger(int i32Val_, EDataFieldType dfType_)
            : this(4, i32Val_, dfType_) {
            SizeInBytes = GetSizeInBytesFromDataFieldType();
        }
        protected MbusValueInteger(uint ui32Val_, EDataFieldType dfType_)
            : this(4, ui32Val_, dfType_) {
            SizeInBytes = GetSizeInBytesFromDataFieldType();
        }
        protected MbusValueInteger(int i32Val_)
            : this(4, i32Val_, EDataFieldType.Integer32) {}
        protected MbusValueInteger(uint ui32Val_)
            : this(4, ui32Val_, EDataFieldType.Integer32u) {}
        /// <summary>
        /// Starts as Integer32 with value 0, then copies field type, size, validity and value from
        /// the other instance; a null source leaves those defaults.
        /// </summary>
        protected MbusValueInteger(MbusValueInteger mvIntOther_)
            : this() {
            if (mvIntOther_ == null) return;

            SetDataValue(mvIntOther_);
        }
        #endregion // Constructor/Destructor

        private void Init(int sizeInBytes_, dynamic x32Val_, EDataFieldType dfType_) {
            // Validity is set first so that SetDataValue below clears it only when the value does
            // not fit.
            SetValid(true);
            int size = SizeInBytes;
            // sign check
            Type valueType = x32Val_.GetType();
            bool isSigned = valueType.IsSignedType() == true;
            if (size <= 0) {
                // With no size yet, the CLR size of the argument's type is used, which is 4 for
                // both int and uint.
                size = Marshal.SizeOf(valueType);
            }
            if (dfType_ == EDataFieldType.NoData) {
                // For example, size 2 with a uint argument gives Integer16u; any size outside 1 to
                // 3 falls to the 32-bit types.
                switch (size) {
                case 1:
                    dfType_ = isSigned ? EDataFieldType.Integer8 : EDataFieldType.Integer8u;
                    break;
                case 2:
                    dfType_ = isSigned ? EDataFieldType.Integer16 : EDataFieldType.Integer16u;
                    break;
                case 3:
                    dfType_ = isSigned ? EDataFieldType.Integer24 : EDataFieldType.Integer24u;
                    break;
                default:    // case 4:
                    dfType_ = isSigned ? EDataFieldType.Integer32 : EDataFieldType.Integer32u;
                    break;
                }
            }
            DataFieldType = dfType_;
            // Only a non-positive requested size is replaced, by the field type's size, or by 4
            // when that is 0.
            if (sizeInBytes_ <= 0) {
                size = GetSizeInBytesFromDataFieldType();
                if (size <= 0) {
                    size = 4;
                }
                SetSizeInBytes(size);
            }

            bool success;
            if (isSigned) {
                success = SetDataValue(unchecked((int) x32Val_));
            } else {
                success = SetDataValue(unchecked((uint) x32Val_));
            }
            // The base receives the stored Int32, or null when conversion failed.
            if (success) {
                base.LoadFrom(_dataValue);
            } else {
                base.LoadFrom(null);
            };

        }

        /// <summary>
        /// Sizes above 4 become 4, while 0 is returned unchanged; Init turns 0 into 4 itself.
        /// </summary>
        private int GetSizeInBytesFromDataFieldType() {
            int size = DataFieldType.GetDataSize();
            if (size < 0 || size > 4) {
                size = 4;   // default
            }
            return size;
        }

        protected bool SetDataValue([AllowNull]dynamic data_) {
            // A MbusValueInteger source also hands over its field type. Any MbusValue source hands
            // over its size and validity before being reduced to its DataValue.
            var mbSource = data_ as MbusValueInteger;
            if (mbSource != null) {
                DataFieldType = mbSource.DataFieldType;
            }
            var mbVal = data_ as MbusValue;
            if (mbVal != null) {
                SizeInBytes = mbVal.SizeInBytes;
                SetValid(mbVal.Valid);
                data_ = mbVal.DataValue;
            }

            int? x;
            x = null;
            if (data_ != null) {
                // The first conversion uses the full 4 bytes, and its result is what gets stored.
                x = GetInt32DataValue(data_);
            }
            if (x != null) {
                _dataValue = x.Value;
                _isDataValueSet = true;

                // The second conversion masks to SizeInBytes. If that changes the number, for
                // example when a one-byte mask alters 0x1234, the value stays stored but Valid
                // becomes false.
                x = GetInt32DataValue(data_, SizeInBytes);
                if (x != null && x.Value != _dataValue) {
                    SetValid(false);
                }
            } else {
                // Null or unconvertible input clears the value and marks it invalid.
                _dataValue = 0;
                _isDataValueSet = false;
                SetValid(false);
            }
            return _isDataValueSet;
        }

        #region MbusValue overrides
        public override EValueType ValueType {
            get { return EValueType.Integer; }
        }

        /// <summary>
        /// Set by Init, by SetDataValue from another MbusValueInteger and by SetDataFieldType;
        /// GetDataType returns it for Write unless overridden.
        /// </summary>
        public EDataFieldType DataFieldType { get; protected set; }

        public override dynamic DataValue {
            get {
                if (!_isDataValueSet) return null;

                var rval = _dataValue;
                // Only valid values are masked to SizeInBytes; an invalid one is returned with all
                // its stored bits.
                if (Valid) {
                    rval = rval.MaskForByteSize(SizeInBytes);
                }
                return rval;
            }
        }

        /// <summary>value in _dataValue masked by Valid</summary>
        public virtual int? Int32Value {
            get {
                if (!_isDataValueSet) return null;

                var rval = _dataValue;
                if (Valid) {
                    rval = rval.MaskForByteSize(SizeInBytes);
                }
                return rval;
            }
            protected set {
                SetDataValue(value);
            }
        }


        public virtual uint? UInt32Value {
            get {
                if (!_isDataValueSet) return null;

                // The cast reinterprets the bits, so a stored -1 reads as 4294967295 before
                // masking.
                var rval = (uint)_dataValue;
                if (Valid) {
                    rval = rval.MaskForByteSize(SizeInBytes);
                }
                return rval;
            }
            protected set {
                SetDataValue(value);
            }
        }

        /// <summary>
        /// Chooses between Int32Value and UInt32Value by the sign of DataFieldType, and returns
        /// null for a field type that is neither signed nor unsigned.
        /// </summary>
        public virtual dynamic IntValue {
            get {
                dynamic rval = null;
                if (DataFieldType.IsSignedFieldType()) {
                    if (Int32Value != null) { rval = Int32Value.Value; }
                }
                else if (DataFieldType.IsUnsignedFieldType()) {  // Unsigned
                    if (UInt32Value != null) { rval = UInt32Value.Value; }
                }
                return rval;
            }
            protected set {
                dynamic v = value;
                SetDataValue(v);
            }
        }

        public override bool IsDataContainer {
            get { return false; }
        }

        public override void LoadFrom([AllowNull] dynamic data_) {
            bool success = SetDataValue(data_);
            if (success) {
                base.LoadFrom(_dataValue);
            } else {
                base.LoadFrom(null);
            };
        }

        /// <summary>
        /// Without alsoSetSize_ only the type changes and SizeInBytes stays. With it, the size
        /// comes from GetSizeInBytesFromDataFieldType, where 0 passes through.
        /// </summary>
        public void SetDataFieldType(EDataFieldType dfType_, bool alsoSetSize_ = false) {
            DataFieldType = dfType_;
            if (alsoSetSize_) {
                int size = GetSizeInBytesFromDataFieldType();
                SetSizeInBytes(size);
            }
        }
        #endregion MbusValue overrides

        /// <param name="sizeInBytes_">Ziel-Grösse</param>
        public static int? GetInt32DataValue([AllowNull]object data_, int sizeInBytes_ = 4) {
            // Converts any input, including another MbusValue by its DataValue, to an Int32. Null
            // input or a failed ToInt32 conversion gives null, a size outside 1 to 4 counts as 4,
            // and only sizes below 4 are masked.
            var mb = data_ as MbusValue;
            if (mb != null) {
                data_ = mb.DataValue;
            }
            if (data_ == null) return null;
            if (sizeInBytes_ <=0 || sizeInBytes_ > 4) { sizeInBytes_ = 4; }

            int? rval = null;
            int r;
            if (data_.ToInt32(out r)) {
                if (sizeInBytes_ < 4) {
                    r = r.MaskForByteSize(sizeInBytes_);    // mask data with Bit corresponding to HighestByte
                }
                rval = r;
            }
            return rval;
        }
        /// <summary>
        /// Same steps as GetInt32DataValue, but converts with ToUInt32 and masks the unsigned
        /// result.
        /// </summary>
        public static uint? GetUInt32DataValue([AllowNull]object data_, int sizeInBytes_ = 4) {
            var mb = data_ as MbusValue;
            if (mb != null) {
                data_ = mb.DataValue;
            }
            if (data_ == null) return null;
            if (sizeInBytes_ <= 0 || sizeInBytes_ > 4) { sizeInBytes_ = 4; }

            uint? rval = null;
            uint r;
            if (data_.ToUInt32(out r)) {
                if (sizeInBytes_ < 4) {
                    r = r.MaskForByteSize(sizeInBytes_);    // mask data with Bit corresponding to HighestByte
                }
                rval = r;
            }
            return rval;
        }

        public override long Write(MbusStreamWriter streamWriter_) {
            if (streamWriter_ == null) { throw new ArgumentNullException("streamWriter_"); }

            long streamPosStart = streamWriter_.Position;

            var dataFieldType = GetDataType();

            MbusRawDataW rawData = new MbusRawDataW(dataFieldType, MbusValue.EValueType.Integer);
            // The raw data gets the stored Int32 unmasked, even while Valid is false.
            rawData.Value = _dataValue;
            Byte storageNumber = 0;
            // Storage number 1 is written when bit 0x20000000 of Id is set or StorageNumber is
            // already 1; otherwise 0.
            if (((UInt32)Id & 0x20000000) != 0 || StorageNumber == 1) {
                storageNumber = 1;
            }
            MbusDataInformationBlock.EFunctionField funcField = GetFunctionField();
            MbusDataInformationBlock dib = new MbusDataInformationBlock(dataFieldType, funcField, storageNumber);
            MbusValueInformationBlock vib = CreateVif();

            dib.Write(streamWriter_);
            vib.Write(streamWriter_);
            rawData.Write(streamWriter_);
            long streamPosEnd = streamWriter_.Position;
            // SizeInBytes becomes the whole encoded length including DIB and VIB, truncated to a
            // byte.
            SizeInBytes = (Byte)(streamPosEnd - streamPosStart);
            return (streamPosEnd - streamPosStart);
        }

        /// <summary>
        /// Writes with fixed settings: an Integer16 field type, the instantaneous function field,
        /// storage number 0 and a manufacturer-specific VIF from the low byte of Id. It uses
        /// DataValue, masked while valid, and ignores DataFieldType and StorageNumber.
        /// </summary>
        protected long WriteInt16(MbusStreamWriter streamWriter_) {
            if (streamWriter_ == null) { throw new ArgumentNullException("streamWriter_"); }

            MbusDataInformationBlock dib = new MbusDataInformationBlock(EDataFieldType.Integer16,
                                                                        MbusDataInformationBlock.EFunctionField.InstanteneousValue, 0);
            MbusValueInformationBlock vib = new MbusValueInformationBlock(MbusValueInformationField.EVifType.ManufacturerSpecific,
                                                                          (Byte)((UInt32)Id & 0xFF));
            MbusRawDataW rawData = new MbusRawDataW(EDataFieldType.Integer16, MbusValue.EValueType.Integer);
            rawData.Value = DataValue;

            long streamPosStart = streamWriter_.Position;
            dib.Write(streamWriter_);
            vib.Write(streamWriter_);
            rawData.Write(streamWriter_);
            long streamPosEnd = streamWriter_.Position;
            SizeInBytes = (Byte)(streamPosEnd - streamPosStart);
            return (streamPosEnd - streamPosStart);
        }

        private MbusDataInformationBlock.EFunctionField GetFunctionField() {
            MbusDataInformationBlock.EFunctionField funcField = GetBaseFuncField();
            return funcField;
        }

        protected virtual EDataFieldType GetDataType() {
            return DataFieldType;
        }

        /// <summary>
        /// Unlike MbusValueBigInteger, the VIF here is primary, coded by the low byte of Id.
        /// </summary>
        internal virtual MbusValueInformationBlock CreateVif() {
            return new MbusValueInformationBlock(MbusValueInformationField.EVifType.Primary,
                                                 (Byte)((UInt32)Id & 0xFF));
        }

        public override System.Collections.Generic.IEnumerable<MbusValue> GetList() {
            return null;
        }

        protected string GetDataValueExString() {
            // When no value is set this gives an empty string, which ToExString returns without a
            // unit.
            if (DataValue == null) return String.Empty;

            EDataFieldType dataFieldType = GetDataType();
            bool isSigned = dataFieldType.IsSignedFieldType();

            byte sizeInBytes = dataFieldType.GetDataSize();
            bool isBigVal = false;
            if (sizeInBytes > 4) {  // sizeInBytes is unsigned
                isBigVal = true;
            }
            // If GetDataSize gives 2 the format is 0x{0:X02}={0}, so 10 prints as 0x0A=10; the
            // width is a minimum, and larger values print in full.
            String formatString = "0x{0:X0" + sizeInBytes + "}={0}";

            object val = null;
            // Field types wider than 4 bytes use the base Int64Value; when that is null, the Int32
            // branch is tried instead.
            if (isBigVal && Int64Value != null) {
                if (isSigned) {
                    val = Int64Value.Value;
                } else {
                    val = unchecked((UInt64) Int64Value.Value);
                }
            } else if (Int32Value != null) {
                if (isSigned) {
                    val = Int32Value.Value;
                } else {
                    // Unsigned types show the stored bits as UInt32, so with size 4, -1 prints as
                    // 0xFFFFFFFF=4294967295.
                    val = unchecked((UInt32) Int32Value.Value);
                }
            }
            if (val == null) return String.Empty;

            formatString = String.Format(formatString, val);
            return formatString;
        }

        public override string ToExString() {
            string exString = GetDataValueExString();
            if (String.IsNullOrEmpty(exString)) return exString;

            if (!String.IsNullOrEmpty(MeasureUnit)) {
                exString = exString + " " + MeasureUnit;
            }
            return exString;
        }
    }
}
