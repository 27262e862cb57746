/*
 * Keeps a model version as a 6-byte big integer encoded with the Integer48 field type, and prints
 * it through ModelVersionHelper instead of as hex.
 */
using System;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesBigInteger {
    public class MbusValueModelVersion : MbusValueBigInteger {

        /// <summary>
        /// Unsigned input keeps its bit pattern through the unchecked cast.
        /// </summary>
        public MbusValueModelVersion(UInt64 dataValue_) : base(6, unchecked((long) dataValue_)) {
        }
        public MbusValueModelVersion(Int64 dataValue_) : base(6, dataValue_) {
        }

        public UInt64 GetAlbatrosIdNum() {
            // Returns 0 when no value is held.
            return UInt64Value ?? 0;
        }

        protected override EDataFieldType GetDataType() {
            return EDataFieldType.Integer48;
        }

        public override string Name { get { return "ModelVersion"; } }
        public override string MeasureUnit { get { return string.Empty; } }
        public override string MeasureUnitLong { get { return string.Empty; } }
        public override MbusConst.EOBJECT_ID Id {
            get {
                return MbusConst.EOBJECT_ID.ModelVersion;
            }
        }

        public override string ToExString() {
            UInt64 myVal;
            ((object) DataValue).ToUInt64(out myVal);

            return ModelVersionHelper.ToModelVersionString(myVal);
        }

        /// <summary>
        /// ToString gives the same model version text as ToExString.
        /// </summary>
        public override String ToString() {
            return ToExString();
        }
    }
}
