/*
 * Stands for a value that is always invalid. It has size 0, allows duplicates in lists, writes no
 * bytes, and reports the ErrorValue id and a DataValue of 0 whose setter ignores its input.
 */
using System;
using System.Collections.Generic;

namespace Taldetec.Api.Mbus.ValuesCommon {
    public sealed class MbusValueInvalid : MbusValue {
        #region Constructor/Destructor
        public MbusValueInvalid()
            : base(0) {
            SetValid(false);
            DuplicatesInListsAllowed = true;
        }
        #endregion // Constructor/Destructor

        public override long Write(MbusStreamWriter streamWriter_) {
            // Returns 0 bytes written and leaves the stream untouched.
            return 0;
        }

        public override string Name {
            get { return "Invalid value"; }
        }
        public override string MeasureUnit {
            get { return "xxx"; }
        }
        public override string MeasureUnitLong {
            get { return "invalid value"; }
        }
        public override EValueType ValueType {
            get { return EValueType.NoData; }
        }
        public override dynamic DataValue {
            // 0 is returned even though Valid is false, so callers tell this value apart by Valid
            // or Id, not by the value.
            get { return 0; }
            protected set { ; }
        }
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.ErrorValue; } }
        public override IEnumerable<MbusValue> GetList() {
            throw new NotImplementedException();
        }
        public override bool IsDataContainer {
            get { return false; }
        }
    }
}
