/*
 * Reads, writes and compares an M-Bus service command whose wire form is 0x0F 0x4F, then a device
 * byte, a command byte and optional extra bytes. Parse fills those three fields from a stream
 * reader. The static Create(MbusStreamReader) parses into a temporary base instance and then
 * rebuilds a typed subclass from the parsed fields. Write emits the prefix and RawData and stores
 * the written length in SizeInBytes. Equality, ordering and hashing all work on RawData, so a
 * subclass instance and a base instance with the same bytes compare as equal.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// 0x0F 0x4F [DEVICE_BYTE] [CMD_BYTE] [additional data ...]
    /// </summary>
    public class MbusValueServiceCmd : MbusValue, IMbusReader, IEquatable<MbusValueServiceCmd>, IComparable<MbusValueServiceCmd>, IComparable
    {
        public byte DeviceByte { get; private set; }
        public byte CommandByte { get; private set; }
        /// <summary>
        /// The cast does not validate, so a command byte with no matching EServiceCmd member still
        /// yields an enum value here.
        /// </summary>
        public EServiceCmd ServiceCmd
        {
            get
            {
                return (EServiceCmd) CommandByte;
            }
        }
        public byte[] AdditionalData { get; private set; }

        /// <summary>
        /// Builds a new array on every call: device byte, command byte, then any additional bytes.
        /// Null or empty AdditionalData gives two bytes; device 0x01, command 0x02 and additional
        /// {0xAA} give {0x01, 0x02, 0xAA}.
        /// </summary>
        public byte[] RawData
        {
            get
            {
                byte[] ret = null;
                int l = 0;

                if ((AdditionalData != null) && (AdditionalData.Length > 0))
                {
                    l = AdditionalData.Length;
                }

                ret = new byte[2 + l];
                ret[0] = DeviceByte;
                ret[1] = CommandByte;

                for (int i = 0; i < l; i++)
                {
                    ret[i + 2] = AdditionalData[i];
                }

                return ret;
            }
        }

        private MbusValueServiceCmd() : this(0, (EServiceCmd)0x00, null) { }
        /// <summary>
        /// Starts from device 0, command 0 and no additional data; Parse replaces these only when
        /// at least two bytes are read.
        /// </summary>
        private MbusValueServiceCmd(MbusStreamReader streamReader_) : this(0, (EServiceCmd)0x00, null)
        {
            if (streamReader_ != null)
            {
                Parse(streamReader_);
            }
        }

        protected MbusValueServiceCmd(EServiceCmd svcCmd_, byte[] additionalData_) : this(0x00, svcCmd_, additionalData_) { }
        /// <summary>
        /// Every constructor chains here, so parsed instances also get both flags set to true.
        /// </summary>
        protected MbusValueServiceCmd(byte deviceByte_, EServiceCmd svcCmd_, byte[] additionalData_) : base(2)
        {
            NeedsOwnTelegram = true;
            DuplicatesInListsAllowed = true;
            DeviceByte = deviceByte_;
            CommandByte = (byte) svcCmd_;
            AdditionalData = additionalData_;
        }

        /// <summary>
        /// Reads one byte-sequence field. With fewer than two input bytes, all fields keep their
        /// current values. Otherwise byte 0 becomes DeviceByte, byte 1 becomes CommandByte and the
        /// rest fill a new array; for example, 05 01 AA BB gives device 0x05, command 0x01 and
        /// additional {AA, BB}.
        /// </summary>
        public void Parse(MbusStreamReader streamReader_)
        {
            if (streamReader_ == null)
            {
                return;
            }

            MbusRawDataR r = new MbusRawDataR(EDataFieldType.BytesSequence);
            r.Parse(streamReader_);

            if (r.InputDataSize >= 2)
            {
                int i = -1;

                byte[] addData = null;
                byte[] data = r.RawData;

                foreach (byte b in data)
                {
                    i++;

                    switch (i)
                    {
                        case 0:
                            DeviceByte = b;
                            break;
                        case 1:
                            CommandByte = b;
                            break;
                        default:
                            if (addData == null)
                            {
                                // Allocated on the first extra byte, sized from the reported input
                                // size minus the two header bytes.
                                addData = new byte[r.InputDataSize - 2];
                            }
                            addData[i - 2] = b;
                            break;
                    }
                }

                // Assigned even when null, so input of exactly two bytes clears any earlier
                // additional data.
                AdditionalData = addData;
            }
        }

        /// <summary>
        /// When writeSpecialFuncPrefix_ is false, the 0x0F byte is left out, but 0x4F is always
        /// written. The return value counts bytes from the starting position. With no additional
        /// data this is 4 with the prefix and 3 without it.
        /// </summary>
        public long Write(MbusStreamWriter streamWriter_, bool writeSpecialFuncPrefix_)
        {
            if (streamWriter_ == null) throw new ArgumentNullException("streamWriter_");

            long startPos = streamWriter_.Position;

            byte[] val = RawData;

            if (writeSpecialFuncPrefix_) { streamWriter_.Write((byte) 0x0F); }
            streamWriter_.Write((byte) 0x4F);
            streamWriter_.Write(val);

            long stopPos = streamWriter_.Position;
            // Stores the same byte count that is returned, narrowed to a byte.
            SizeInBytes = (byte) (stopPos - startPos);

            return stopPos - startPos;
        }
        /// <summary>
        /// The standard write path always includes the 0x0F prefix.
        /// </summary>
        public override long Write(MbusStreamWriter streamWriter_)
        {
            return Write(streamWriter_, true);
        }

        public override string ToExString()
        {
            string ret = ToString();
            return ret;
        }
        /// <summary>
        /// Shows the prefix as text, then RawData in hex, then the fixed name.
        /// </summary>
        public override string ToString()
        {
            // 0F 4F [DEV] [CMD] [Params]
            string val = Convertor.BytesToHexString(RawData, RawData.Length, true);

            return string.Format("SvcCmd: '0F 4F {0}' ({1})", val, Name);
        }

        public override string Name
        {
            get
            {
                return "SvcCmd";
            }
        }
        public override string MeasureUnit
        {
            get
            {
                return string.Empty;
            }
        }
        public override string MeasureUnitLong
        {
            get
            {
                return string.Empty;
            }
        }
        public override EValueType ValueType
        {
            get
            {
                return EValueType.NoData;
            }
        }
        /// <summary>
        /// Returns the instance itself as its value, and the setter discards whatever is assigned.
        /// </summary>
        public override object DataValue {
            get
            {
                return this;
            }
            protected set
            {
            }
        }
        /// <summary>
        /// Three known commands map to their own object ids. Any other command byte, including 0,
        /// falls back to the generic ServiceCmd id.
        /// </summary>
        public override MbusConst.EOBJECT_ID Id
        {
            get
            {
                MbusConst.EOBJECT_ID id;

                switch ((EServiceCmd)CommandByte)
                {
                    case EServiceCmd.ClearErrors:
                        id = MbusConst.EOBJECT_ID.ServiceCmdClearErrors;
                        break;
                    case EServiceCmd.ClearCounters:
                        id = MbusConst.EOBJECT_ID.ServiceCmdClearCounters;
                        break;
                    case EServiceCmd.StartRadio:
                        id = MbusConst.EOBJECT_ID.ServiceCmdStartRadio;
                        break;
                    default:
                        id = MbusConst.EOBJECT_ID.ServiceCmd;
                        break;
                }

                return id;
            }
        }

        /// <summary>
        /// Throws on every call.
        /// </summary>
        public override IEnumerable<MbusValue> GetList()
        {
            throw new NotSupportedException();
        }

        public override bool IsDataContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A null argument sorts before this instance (returns 1). An object that is not a service
        /// command raises ArgumentException rather than returning a result.
        /// </summary>
        public int CompareTo(object objOther_)
        {
            if (objOther_ == null)
            {
                return 1;
            }

            MbusValueServiceCmd val = objOther_ as MbusValueServiceCmd;

            if (val == null)
            {
                string msg = string.Format("Must be an instance of type '{0}'!", GetType().GetFriendlyName(true));
                throw new ArgumentException(msg, "objOther_");
            }

            return CompareTo(val);
        }
        public int CompareTo(MbusValueServiceCmd other_)
        {
            if (other_ == null)
            {
                return 1;
            }

            // Ordering is delegated to Utils.CompareTo over the full RawData of both sides, so
            // device byte, command byte and extra bytes all take part.
            return Utils.CompareTo(RawData, other_.RawData);
        }

        public override bool Equals(Object objOther_)
        {
            if (objOther_ == null)
            {
                return false;
            }

            MbusValueServiceCmd val = objOther_ as MbusValueServiceCmd;

            if (val == null)
            {
                return false;
            }

            return Equals(val);
        }
        /// <summary>
        /// Because CompareTo returns 1 for null, Equals(null) is false.
        /// </summary>
        public bool Equals(MbusValueServiceCmd other_)
        {
            return (CompareTo(other_) == 0);
        }

        /// <summary>
        /// Uses a base-31 polynomial over RawData with wraparound, offset by a constant, so equal
        /// byte arrays give equal hashes. For example, {0x01, 0x02} gives hash1 = (1 * 31) + 2 = 33
        /// and a result of 406297226.
        /// </summary>
        public override int GetHashCode()
        {
            int hash1 = 0;

            byte[] data = RawData;
            if (data != null)
            {
                unchecked
                {
                    foreach (byte b in data) { hash1 = (hash1 * 31) + b; }
                }
            }

            return unchecked(406297193 + hash1);
        }

        /// <summary>
        /// Two nulls are equal; exactly one null is unequal. Otherwise the result comes from
        /// RawData equality.
        /// </summary>
        public static bool operator ==(MbusValueServiceCmd inst1_, MbusValueServiceCmd inst2_)
        {
            if (((object)inst1_ == null) && ((object)inst2_ == null))
            {
                return true;
            }

            if (((object)inst1_ == null) || ((object)inst2_ == null))
            {
                return false;
            }

            return (inst1_.Equals(inst2_));
        }
        public static bool operator !=(MbusValueServiceCmd inst1_, MbusValueServiceCmd inst2_)
        {
            return (!(inst1_ == inst2_));
        }

        /// <summary>
        /// Here and in the next three operators, null counts as smaller than any instance, and two
        /// nulls count as equal.
        /// </summary>
        public static bool operator <(MbusValueServiceCmd inst1_, MbusValueServiceCmd inst2_)
        {
            if (((object)inst1_ == null) && ((object)inst2_ == null))
            {
                return false;
            }

            if ((object)inst1_ == null)
            {
                return true;
            }

            if ((object)inst2_ == null)
            {
                return false;
            }

            return (inst1_.CompareTo(inst2_) < 0);
        }
        /// <summary>
        /// A null left side is always less than or equal, whatever the right side is.
        /// </summary>
        public static bool operator <=(MbusValueServiceCmd inst1_, MbusValueServiceCmd inst2_)
        {
            if (((object)inst1_ == null) && ((object)inst2_ == null))
            {
                return true;
            }

            if ((object)inst1_ == null)
            {
                return true;
            }

            if ((object)inst2_ == null)
            {
                return false;
            }

            return (inst1_.CompareTo(inst2_) <= 0);
        }

        /// <summary>
        /// A null left side is never greater; a null right side with a non-null left side is always
        /// greater.
        /// </summary>
        public static bool operator >(MbusValueServiceCmd inst1_, MbusValueServiceCmd inst2_)
        {
            if (((object)inst1_ == null) && ((object)inst2_ == null))
            {
                return false;
            }

            if ((object)inst1_ == null)
            {
                return false;
            }

            if ((object)inst2_ == null)
            {
                return true;
            }

            return (inst1_.CompareTo(inst2_) > 0);
        }
        /// <summary>
        /// A null right side is always less than or equal to the left side, and a null left side
        /// with a non-null right side is never greater or equal.
        /// </summary>
        public static bool operator >=(MbusValueServiceCmd inst1_, MbusValueServiceCmd inst2_)
        {
            if (((object)inst1_ == null) && ((object)inst2_ == null))
            {
                return true;
            }

            if ((object)inst1_ == null)
            {
                return false;
            }

            if ((object)inst2_ == null)
            {
                return true;
            }

            return (inst1_.CompareTo(inst2_) >= 0);
        }

        /// <summary>
        /// Returns the matching subclass for ClearCounters, ClearErrors or StartRadio, and null for
        /// any other command. By default the device byte is 0 and there is no additional data.
        /// </summary>
        public static MbusValueServiceCmd Create(EServiceCmd serviceCmd_, byte deviceByte_ = 0x00, byte[] additionalData_ = null)
        {
            MbusValueServiceCmd val = null;

            switch (serviceCmd_)
            {
                case EServiceCmd.ClearCounters:
                    val = new MbusValueServiceCmdClearCounters(deviceByte_, additionalData_);
                    break;
                case EServiceCmd.ClearErrors:
                    val = new MbusValueServiceCmdClearErrors(deviceByte_, additionalData_);
                    break;
                case EServiceCmd.StartRadio:
                    val = new MbusValueServiceCmdStartRadio(deviceByte_, additionalData_);
                    break;
                default:
                    break;
            }

            return val;
        }
        /// <summary>
        /// Same mapping as the command-based overload but keyed by object id. The generic
        /// ServiceCmd id and any other id return null.
        /// </summary>
        public static MbusValueServiceCmd Create(MbusConst.EOBJECT_ID id_, byte deviceByte_ = 0x00, byte[] additionalData_ = null)
        {
            MbusValueServiceCmd val = null;

            switch (id_)
            {
                case MbusConst.EOBJECT_ID.ServiceCmdClearCounters:
                    val = new MbusValueServiceCmdClearCounters(deviceByte_, additionalData_);
                    break;
                case MbusConst.EOBJECT_ID.ServiceCmdClearErrors:
                    val = new MbusValueServiceCmdClearErrors(deviceByte_, additionalData_);
                    break;
                case MbusConst.EOBJECT_ID.ServiceCmdStartRadio:
                    val = new MbusValueServiceCmdStartRadio(deviceByte_, additionalData_);
                    break;
                default:
                    break;
            }
            
            return val;
        }
        /// <summary>
        /// A null reader gives null. Parsing is done once into a base instance, and its fields are
        /// then passed to the command-based Create. Unknown commands therefore return null, and the
        /// parsed bytes are dropped.
        /// </summary>
        public static MbusValueServiceCmd Create(MbusStreamReader streamReader_)
        {
            if (streamReader_ == null)
            {
                return null;
            }

            // The private parsing constructor is only reachable from inside the class, so this
            // factory is the public way to read a service command from a stream.
            MbusValueServiceCmd val = new MbusValueServiceCmd(streamReader_);

            val = Create(val.ServiceCmd, val.DeviceByte, val.AdditionalData);

            return val;
        }
    }
}
