/*
 * Holds an integer value of up to 32 bits like MbusValueInteger, but without a data field type and
 * with no unit. Constructors and LoadFrom go through SetDataValue, which uses
 * MbusValueInteger.GetInt32DataValue to store the full Int32. It clears Valid when masking to
 * SizeInBytes changes the number, and reads mask to SizeInBytes only while the value is valid.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesCommon {
    public abstract class MbusValueVirtual : MbusValue {
        #region data
        private int _dataValue = 0;
        private bool _isDataValueSet = false;

        #endregion // data

        #region overrides
        public override EValueType ValueType {
            get { return EValueType.Integer; }
        }
        public override dynamic DataValue {
            get {
                if (!_isDataValueSet) return null;

                var rval = _dataValue;
                // Masking applies only while the value is valid, so an out-of-range value is
                // returned in full with Valid false.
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

                // The cast reinterprets the bits, so -1 reads as 4294967295 before masking.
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

        public override bool IsDataContainer {
            get { return false; }
        }


        public override string MeasureUnit {
            get { return string.Empty; }
        }

        public override string MeasureUnitLong {
            get { return string.Empty; }
        }

        #endregion // MbusValue overrides

        #region Constructor/Destructor
        /// <summary>
        /// The default is a 1-byte value of 0.
        /// </summary>
        protected MbusValueVirtual()
            : this(1, 0) { }
        protected MbusValueVirtual(int sizeInBytes_, int i32Val_)
            : base(sizeInBytes_) {

            int size = SizeInBytes;
            if (size <= 0) {
                size = 4;
            }

            // StorageNumber is fixed at 0 before the value is loaded.
            StorageNumber = 0;
            bool success = SetDataValue(i32Val_);
            if (success) {
                base.LoadFrom(_dataValue);
            } else {
                base.LoadFrom(null);
            };
            _dataValue = i32Val_;
        }
        protected MbusValueVirtual(int i32Val_)
            : this(4, i32Val_) { }
        /// <summary>
        /// The int cast keeps the bits: 4294967295u is stored as -1, and UInt32Value converts it
        /// back to 4294967295 before masking.
        /// </summary>
        protected MbusValueVirtual(int sizeInBytes_, uint ui32Val_)
            : this(sizeInBytes_, (int)ui32Val_) {
        }
        protected MbusValueVirtual(uint ui32Val_)
            : this((int)ui32Val_) {
        }
        #endregion // Constructor/Destructor

        #region protected helpers
        protected bool SetDataValue([AllowNull]dynamic data_) {
            // An MbusValue source hands over its size and validity before being reduced to its
            // DataValue; a null DataValue leaves this value unset.
            var mb = data_ as MbusValue;
            if (mb != null) {
                SizeInBytes = mb.SizeInBytes;
                SetValid(mb.Valid);
                data_ = mb.DataValue;
            }

            int? x;
            x = null;
            if (data_ != null) {
                x = MbusValueInteger.GetInt32DataValue(data_);
            }
            if (x != null) {
                _dataValue = x.Value;
                _isDataValueSet = true;

                // For example, with size 1 and value 300: if the one-byte mask alters 300, 300
                // stays stored, Valid becomes false and DataValue returns it unmasked.
                x = MbusValueInteger.GetInt32DataValue(data_, SizeInBytes);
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
        #endregion // protected helpers

        public override void LoadFrom([AllowNull] dynamic data_) {
            bool success = SetDataValue(data_);
            if (success) {
                // The base receives the stored Int32, or null when conversion failed.
                base.LoadFrom(_dataValue);
            } else {
                base.LoadFrom(null);
            };
        }

        public override long Write(MbusStreamWriter streamWriter_) {
            throw new NotImplementedException();
        }

        public override System.Collections.Generic.IEnumerable<MbusValue> GetList() {
            return null;
        }
    }
}
