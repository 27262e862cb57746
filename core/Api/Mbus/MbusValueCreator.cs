/*
 * Turns decoded M-Bus records into typed MbusValue objects, picking the concrete class from a
 * numeric VIF type code and from the value type the raw data carries. CreatePlainText and
 * CreateSpecialFunction read straight from an MbusStreamReader and add the bytes consumed to a ref
 * counter. CreateRamValue and Create work on an already parsed MbusRawDataR, and CreateRamValue
 * hands several codes to Create with fixed field types. Create's result depends on the EMode given
 * at construction and, for enhanced identification, on entries already in the shared
 * MbusValuesList. Failed matches are logged with enum names from the private Get*Name helpers.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesBigInteger;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesIntegerTable09;
using Taldetec.Api.Mbus.ValuesIntegerTable11;
using Taldetec.Api.Mbus.ValuesIntegerTable12;
using Taldetec.Api.Mbus.ValuesBravovo;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Mbus.ValuesTimeRange;
using Taldetec.Api.Mbus.ValuesVirtual;
using System;

namespace Taldetec.Api.Mbus
{
/*****************************************************************************/
/** MbusValueCreator is used to create new instance of an MbusValue, depending
 *  on the passed vifType.
 *  Some ids are created differently for special functions, so the
 *  creation mode is passed with enum EMode.
 ****************************************************************************/
    public class MbusValueCreator
    {
        /// <summary>
        /// Selects how Create treats FabricationNumber, Address, ApplicationSelect and Block. In
        /// SpecialFunction mode their integer is read as an EMemoryBlock selector. In Default mode
        /// FabricationNumber and Address become ordinary values, while ApplicationSelect and Block
        /// produce null.
        /// </summary>
        public enum EMode
        { Default = 0, SpecialFunction = 1 }

        /// <summary>
        /// One logger per class, used for warnings on failed matches, an error for unknown special
        /// functions and fatal entries just before a NotImplementedException is thrown.
        /// </summary>
        readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MbusValueCreator));

        /// <summary>
        /// Stays Default unless the two-argument constructor sets it; Create reads it on every call
        /// and nothing changes it afterwards.
        /// </summary>
        EMode _createMode = EMode.Default;
        /// <summary>
        /// Leaves Default mode and no value list, so any enhanced identification that arrives as an
        /// integer cannot be built and comes back as null.
        /// </summary>
        public MbusValueCreator() { }

        /// <summary>
        /// Read only by GetUserValuesFromList. The creator keeps this reference and reads the
        /// list's current contents on each lookup, so entries added after construction are still
        /// found.
        /// </summary>
        MbusValuesList  _valueList = null;
        /// <summary>
        /// Both arguments are stored as given; a null list is accepted and only makes the enhanced
        /// identification lookup fail later.
        /// </summary>
        public MbusValueCreator(EMode createMode_, MbusValuesList valueList_)
        {
            _createMode = createMode_;
            _valueList = valueList_;
        }

        /// <summary>
        /// Handles only VIF 0x87C, a length-prefixed ASCII text followed by a raw data field of
        /// type dfType_; any other code returns null without touching the stream. The bytes are
        /// consumed whatever the text says, but a value is returned only for the "% BATT" text
        /// paired with an integer. Example: length byte 6, six text bytes and a 4-byte integer
        /// field add 1 + 6 + ReadDataSize to readLength_.
        /// </summary>
        public MbusValue CreatePlainText(int vifType_, MbusStreamReader mbusStream_, EDataFieldType dfType_, ref int readLength_)
        {
            MbusValue mValue = null;

            switch (vifType_)
            {
                case 0x87C:
                    { 
                        Boolean eofFound;
                        // The first byte gives the text length, from 0 to 255.
                        Byte stringLenght = mbusStream_.GetByte(out eofFound);
                        // On end of stream the counter is left unchanged and the exception ends
                        // the whole call, so the caller must handle MbusStreamEofFound.
                        if (eofFound == true)
                        {
                            _log.Warn("MbusValueCreator::CreatePlainText: MbusStreamEofFound!");
                            throw new MbusStreamEofFound();
                        }
                        // Counts the length byte itself before the text and the data field are
                        // added.
                        readLength_++;

                        // A zero length reads nothing more and returns null, so no data field is
                        // parsed after an empty text.
                        if (stringLenght > 0)
                        {
                            Byte[] asciiString = new Byte[stringLenght];
                            // The counter grows by the count Read returns, not by the requested
                            // length.
                            Int32 dataRead = mbusStream_.Read(asciiString);
                            readLength_ += dataRead;

                            // The data field after the text is parsed with the caller's field
                            // type; its ReadDataSize is added to the counter even when no value is
                            // created.
                            MbusRawDataR rawDataVifExt = new MbusRawDataR(dfType_);
                            rawDataVifExt.Parse(mbusStream_);
                            readLength_ += rawDataVifExt.ReadDataSize;

                            MbusValuePlainText plainText = new MbusValuePlainText(asciiString);
                            // The text comparison ignores case; the raw value must also be present
                            // and integer-typed, otherwise the text and number are read and
                            // dropped and null is returned.
                            if((rawDataVifExt.Value != null) && (rawDataVifExt.ValueType == MbusValue.EValueType.Integer)
                                && (plainText.PlainText.Equals("% BATT", StringComparison.OrdinalIgnoreCase)))
                            {
                                // The cast unboxes, so Value must hold a boxed int here.
                                mValue = new MbusValuePowerConcuptionMainBattery(asciiString, (int)rawDataVifExt.Value);
                            }
                        }
                    } break;
            }

            return mValue;
        }

        /// <summary>
        /// Builds the objects exchanged in special function frames, each parsing itself from the
        /// stream and reporting SizeInBytes, which is added to readLength_. Unlike Create, an
        /// unknown code is logged as an error and yields null instead of throwing.
        /// </summary>
        public MbusValue CreateSpecialFunction(int vifType_, MbusStreamReader mbusStream_, ref int readLength_)
        {
            MbusValue mValue = null;

            switch ((MbusConst.EOBJECT_ID)vifType_)
            {
                case MbusConst.EOBJECT_ID.SpecialFunctionHolder:
                    {
                        // The holder is sized to everything left in the stream except the last two
                        // bytes, so it takes the rest of the frame's payload in one object.
                        MbusValueSpecialFunctionHolder holder = 
                            new MbusValueSpecialFunctionHolder((int)mbusStream_.RestLength - 2/*2 --> trailing Crc*/);
                        holder.Parse(mbusStream_);
                        readLength_ += holder.SizeInBytes;
                        mValue = holder;
                    } break;

                case MbusConst.EOBJECT_ID.SelectRAM:
                    {
                        // Fixed size of 4, independent of how much the stream still holds.
                        MbusValueSelectRAMCells sr = new MbusValueSelectRAMCells(4);
                        sr.Parse(mbusStream_);
                        readLength_ += sr.SizeInBytes;
                        mValue = sr;
                    } break;

                case MbusConst.EOBJECT_ID.RAMData:
                    {
                        // Sized the same way as the special function holder: all remaining bytes
                        // except the final two.
                        MbusValueRAMDataRW ramData = 
                            new MbusValueRAMDataRW((int)mbusStream_.RestLength - 2/*2 --> trailing Crc*/);
                        ramData.Parse(mbusStream_);
                        readLength_  += ramData.SizeInBytes;
                        mValue = ramData;
                    } break;

                // All four service command codes go to the same factory, which reads the stream
                // itself to decide the command.
                case MbusConst.EOBJECT_ID.ServiceCmd:
                case MbusConst.EOBJECT_ID.ServiceCmdClearErrors:
                case MbusConst.EOBJECT_ID.ServiceCmdClearCounters:
                case MbusConst.EOBJECT_ID.ServiceCmdStartRadio:
                    {
                        MbusValueServiceCmd cmd = MbusValueServiceCmd.Create(mbusStream_);
                        // The factory may return null; the counter is then left unchanged and null
                        // is returned to the caller.
                        if (cmd != null)
                        {
                            readLength_ += cmd.SizeInBytes;
                        }
                        mValue = cmd;
                    } break;

                default:
                    {
                        // The code is split without shifting into its high byte and low byte for
                        // the log. Example: 0x1234 logs as [0x1200, 0x34], and the reader's
                        // position at the time of failure is added.
                        string txt = string.Format("vif Type [0x{0:X02}, 0x{1:X02}]: 00 - primary, " +
                            "0x100 - ext FD, 0x200 - ext FB, 0x400 - ext FF, Stream last pos {2}", 
                            vifType_ & 0xff00, vifType_ & 0xff, mbusStream_.Position);
                        _log.Error("MbusValueCreator::CreateSpecialFunction: NotImplemented " + txt);
                    } break;
            }

            return mValue;
        }

        /// <summary>
        /// Builds values for RAM cells and virtual ids. Some codes are forwarded to Create with a
        /// fixed field type, the rest are built directly when the raw value type matches. A type
        /// mismatch or unknown code leaves valid false, logs a warning and returns null.
        /// </summary>
        public MbusValue CreateRamValue(int vifType_, MbusRawDataR rawData_, Byte dataSize_, uint maxValue_)
        {
            // The name is resolved up front because both the null check below and the final
            // warning print it.
            string vifName = GetVifName((uint)vifType_);
            // Both a missing raw data object and a raw object without a value return null with a
            // warning before any case is tried.
            if((rawData_ == null) || (rawData_.Value == null))
            {
                string txt = string.Format("MbusValueCreator::CreateRamValue: rawData is null! vifType=0x{0:X}={1}", vifType_, vifName);
                _log.Warn(txt);
                return null;
            }

            string exMsg = string.Empty;
            MbusValue mVal = null;
            Boolean valid = false;
            switch (vifType_)
            {
                // Forwarded with size 0 and a fixed 48-bit unsigned field type, so the caller's
                // dataSize_ has no effect for this code.
                case 0x10C:
                    {
                        mVal = Create(vifType_, rawData_, 0, 0, EDataFieldType.Integer48u);
                        valid = true;
                    } break;

                // Keeps the caller's size but forces the Bcd6 field type.
                case 0x24: 
                    {
                        mVal = Create(vifType_, rawData_, dataSize_, 0, EDataFieldType.Bcd6);
                        valid = true;
                    } break;

                // Up to 4 bytes are treated as a 32-bit unsigned integer; anything longer is
                // passed on as a byte sequence. Example: dataSize_ 6 gives BytesSequence,
                // dataSize_ 4 gives Integer32u.
                case 0x6C:
                case 0x6D:
                    {
                        EDataFieldType fieldType = EDataFieldType.Integer32u;
                        if (dataSize_ > 4)
                        {
                            fieldType = EDataFieldType.BytesSequence;
                        }
                        // valid is set even if Create returns null, because Create logs its own
                        // warning in that case; the same holds for every forwarded code.
                        mVal = Create(vifType_, rawData_, dataSize_, 0, fieldType);
                        valid = true;
                    } break;
                
                // Always forwarded as a 16-bit unsigned field whatever dataSize_ is.
                case 0x206D: 
                    {
                        EDataFieldType fieldType = EDataFieldType.Integer16u;
                        mVal = Create(vifType_, rawData_, dataSize_, 0, fieldType);
                        valid = true;
                    } break;

                case 0x10B:
                    {
                        // Forwarded with size 0 and the byte sequence field type.
                        mVal = Create(vifType_, rawData_, 0, 0, EDataFieldType.BytesSequence);
                        valid = true;
                    } break;

                // The directly built cases below each check ValueType first; a mismatch leaves
                // mVal null and valid false, which produces the warning after the switch.
                case 0x08000006:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueVirtualUd72Ident((int)rawData_.Value);
                            valid = true;
                        }
                    } break;
                case 0x0800000A:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueVirtualUd72DeviceType((int)rawData_.Value);
                            valid = true;
                        }
                    } break;
                case 0x10000015:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // The double cast unboxes an int and keeps only its low 8 bits.
                            // Example: 0x1FF becomes 0xFF.
                            mVal = new MbusValueHandlingConfigurationMg4((Byte)(int)rawData_.Value);
                            valid = true;
                        }
                    } break;
                case 0x1000001B:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueRepresentation((Byte)(int)rawData_.Value);
                            valid = true;
                        }
                    } break;
                case 0x100000C0:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // Uses the raw object's own DataSize and DataType instead of the
                            // dataSize_ argument.
                            MbusValueRamStatistic valStat = new MbusValueRamStatistic(rawData_.DataSize, (int)rawData_.Value, rawData_.DataType);
                            mVal = valStat;
                            valid = true;
                        }
                    } break;
                
                case 0x100000FB:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // This case and the next two differ only in the first constructor
                            // argument, 1, 2 or 4.
                            mVal = new MbusValueRamInteger(1, (int)rawData_.Value);
                            valid = true;
                        }
                    } break;
                case 0x100000FC:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueRamInteger(2, (int)rawData_.Value);
                            valid = true;
                        }
                    } break;
                case 0x100000FD:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueRamInteger(4, (int)rawData_.Value);
                            valid = true;
                        }
                    } break;
                case 0x100000FE:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.BytesSequence)
                        {
                            // This case and the next one differ only in the boolean flag, false
                            // here and true for 0x100000FF; both need a byte array in Value.
                            mVal = new MbusValueRamBytesSequence((Byte[])rawData_.Value, false);
                            valid = true;
                        }
                    } break;
                case 0x100000FF:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.BytesSequence)
                        {
                            mVal = new MbusValueRamBytesSequence((Byte[])rawData_.Value, true);
                            valid = true;
                        }
                    } break;
                
                default:
                    {
                        // Only this branch fills exMsg, so type mismatches in the cases above log
                        // with an empty reason.
                        exMsg = string.Format("unknown vifType=0x{0:X}", vifType_);
                    } break;
            }

            // The warning names each enum value through the helpers, which print ??? for values
            // without a name.
            if (valid == false)
            {
                string dataName = GetDataName(rawData_);
                string valueName = GetValueName(rawData_);
                string txt = string.Format("MBusValueCreator::{0}: vifType=0x{1:X}={2}, dataType=0x{3:X}={4}, valueType=0x{5:X}={6}, size=0x{7:X2}, max=0x{8:X2}: {9}", 
                    "CreateRamValue",
                    vifType_, vifName, rawData_.DataType, dataName, rawData_.ValueType, valueName, dataSize_, maxValue_,
                    exMsg);
                _log.Warn(txt);
            }

            // The prefix is updated before validity is merged. Validity only goes from true to
            // false: a value the constructor already marked invalid stays invalid even when the
            // raw data is valid.
            if (mVal != null)
            {
                mVal.UpdateMeasurePrefix();
                if (mVal.Valid)
                {
                    mVal.SetValid(rawData_.Valid);
                }
            }

            return mVal;
        }

        /// <summary>
        /// Main dispatcher from an object id to a value class. Each case checks the raw ValueType,
        /// and a mismatch leaves the result null. packedData_ becomes MultiplierCode for most
        /// measurement types, goes into the constructor for DurationSinceLastReadout and is ignored
        /// elsewhere. An id without a case throws NotImplementedException.
        /// </summary>
        public MbusValue Create(int vifType_, MbusRawDataR rawData_, Byte dataSize_, int packedData_, EDataFieldType dfType_)
        {
            // Read once so that the costly name lookups for the final warning are skipped when
            // warnings are disabled.
            bool isWarn = _log.IsWarnEnabled;
            // Checked before the switch, so a null value never reaches the unboxing casts below.
            if (rawData_ == null || rawData_.Value == null)
            {
                string vifName = GetVifName((uint)vifType_);
                string txt = string.Format("MbusValueCreator::Create: rawData is null! vifType=0x{0:X}={1}", vifType_, vifName);
                _log.Warn(txt);
                return null;
            }

            String exMsg = String.Empty;
            MbusValue mVal = null;
            // Casts unbox: an Integer value must hold a boxed int and a BigInteger value a boxed
            // long, or the cast throws InvalidCastException.
            switch ((MbusConst.EOBJECT_ID)vifType_)
            {
                case MbusConst.EOBJECT_ID.EnergyWhx:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // The size byte is widened to int for this constructor, which also
                            // receives the field type.
                            mVal = new MbusValueEnergyWhx((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                        else if (rawData_.ValueType == MbusValue.EValueType.BigInteger)
                        {
                            mVal = new MbusValueEnergyWhBig((Byte)dataSize_, (Int64)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.EnergyJx:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueEnergyJx((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.Volume:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueVolume((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.Mass:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueMass((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.OnTime:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // The time classes take the size as a byte and no field type, unlike
                            // the measurement classes above.
                            mVal = new MbusValueOnTime((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.OperatingTime:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueOperatingTime((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.Power:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValuePower((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.PowerPerHour:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValuePowerPerHour((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.VolumeFlowPerHour:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueVolumeFlowPerHour((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.VolumeFlowPerMin:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueVolumeFlowPerMin((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.VolumeFlowPerSec:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueVolumeFlowPerSec((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.MassFlow:
                    {
                        if(rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueMassFlow((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.FlowTemperatureC: 
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueFlowTemperatureC((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    }break;

                case MbusConst.EOBJECT_ID.ReturnTemperatureC: 
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueReturnTemperatureC((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.TemperatureDifferenceK:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueTemperatureDifferenceK((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.ExternalTemperatureC:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueExternalTemperatureC((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.PressureBar:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValuePressureBar((int)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                // A date is always built from 2 bytes whatever size the caller gives.
                case MbusConst.EOBJECT_ID.Date:
                    { 
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // The Int16 cast keeps only the low 16 bits of the integer.
                            int hlValue = (int)rawData_.Value;
                            Int16 value = (Int16)hlValue;
                            // Overwriting dataSize_ here also changes the size printed in the
                            // final warning.
                            dataSize_ = 2;
                            mVal = new MbusValueDate((int)dataSize_, value);
                            // The date is still returned, but marked invalid when the raw field
                            // was not 2 bytes long. Example: a 4-byte raw field gives an invalid
                            // date, which then also triggers the warning below.
                            if(rawData_.DataSize != dataSize_)
                            {
                                mVal.SetValid(false);
                            }
                        }
                    } break;
                case MbusConst.EOBJECT_ID.Time: // hh::mm::ss
                    { 
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // Only a 2-byte time is built; any other size leaves null and leads to
                            // the warning.
                            if (dataSize_ == 2)
                            {
                                mVal = new MbusValueTime((int)dataSize_, (int)rawData_.Value);
                            }
                        }
                    } break;

                // The integer form is chosen by size: 4 gives a date-time, 3 a time, 2 a date.
                // Sizes 5 and 6 throw, and every other size falls through to an invalid
                // placeholder. A byte sequence is always passed to the date-time class.
                case MbusConst.EOBJECT_ID.DateTime:
                    { 
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            if (dataSize_ == 4)
                            {
                                mVal = new MbusValueDateTime((int)dataSize_, (int)rawData_.Value);
                            }
                            else if (dataSize_ == 3)
                            {
                                mVal = new MbusValueTime((int)dataSize_, (int)rawData_.Value);
                            }
                            else if (dataSize_ == 2)
                            {
                                mVal = new MbusValueDate((int)dataSize_, (short)(int)rawData_.Value);
                            }
                            else if ((dataSize_ == 5) || (dataSize_ == 6))
                            {
                                exMsg = string.Format("Datasize={0} for vif {1:X}", dataSize_, vifType_);
                                _log.Fatal("MbusValueCreator::Create: NotImplemented " + exMsg);
                                throw new NotImplementedException(exMsg);
                            }

                            // Sizes such as 0, 1 or more than 6 end here, so the caller gets an
                            // invalid time value instead of null.
                            if(mVal == null)
                            {
                                mVal = new MbusValueTime(2, 0);
                                mVal.SetValid(false);
                            }
                        }
                        else if (rawData_.ValueType == MbusValue.EValueType.BytesSequence)
                        {
                            // The byte array form goes to the date-time class with the caller's
                            // size, without a size check here.
                            mVal = new MbusValueDateTime((int)dataSize_, (Byte[])rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.UnitsHCA:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // No multiplier code is set for this type, even though packedData_ is
                            // available.
                            mVal = new MbusValueUnitsHCA((int)dataSize_, (int)rawData_.Value, dfType_);
                        }
                    } break;
                
                case MbusConst.EOBJECT_ID.AveragingDuration:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueAveragingDuration((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.ActuallyDuration:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueActuallyDuration((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                // For a BigInteger value the mode is not checked and an enhanced identification is
                // built directly from the 64-bit number.
                case MbusConst.EOBJECT_ID.FabricationNumber:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // fabric. number my be stored in combination with mbus parameter "file"!
                            if (_createMode == MbusValueCreator.EMode.SpecialFunction)
                            {
                                // Converts the value to int and then to EMemoryBlock;
                                // Enum.ToObject also accepts numbers that are not named in the
                                // enum.
                                int hlBlockNo = (int)Convert.ChangeType(rawData_.Value, typeof(int));
                                EMemoryBlock blockNo = (EMemoryBlock)Enum.ToObject(typeof(EMemoryBlock), hlBlockNo);
                                mVal = new MbusValueAppSelectionMbus((int)dataSize_, blockNo);
                            }
                            else
                            {
                                mVal = new MbusValueFabricationNumber((int)dataSize_, (int)rawData_.Value);
                            }
                        }
                        else if (rawData_.ValueType == MbusValue.EValueType.BigInteger)
                        {
                            mVal = new MbusValuesEnhancedIdentificationBigInt((long)rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.EnhancedIdentification:
                case MbusConst.EOBJECT_ID.EnhancedIdentificationCh1:
                case MbusConst.EOBJECT_ID.EnhancedIdentificationCh2:
                case MbusConst.EOBJECT_ID.EnhancedIdentificationCh3:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // Building the identification from an integer needs the manufacturer
                            // id, version and device type to be in _valueList already, so those
                            // virtual entries must be added before this one. The list is only set
                            // by the two-argument constructor; without it the lookup fails and
                            // null is returned.
                            Int32 hlFabNo = (int)rawData_.Value;
                            UInt16 manuId;
                            Byte version;
                            Byte medium;
                            // On failure mVal stays null and exMsg supplies the reason for the
                            // warning.
                            if (GetUserValuesFromList(out manuId, out version, out medium))
                            {
                                // The integer is reinterpreted as unsigned, so negative values
                                // become large serial numbers.
                                mVal = new MbusValuesEnhancedIdentificationBigInt((UInt32)hlFabNo, manuId, version, medium);
                            }
                            else
                            {
                                exMsg = "Unable to get ManufacturerId, Version and/or Medium from memory list";
                            }
                        }
                        else if (rawData_.ValueType == MbusValue.EValueType.BigInteger)
                        {
                            mVal = new MbusValuesEnhancedIdentificationBigInt((long)rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.Address:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            if (_createMode == EMode.SpecialFunction)
                            {
                                // The cast chain keeps the low 16 bits as an unsigned number.
                                // Example: 0x12345 becomes 0x2345, and -1 becomes 0xFFFF.
                                mVal = new MbusValueAppSelectionTemp((int)dataSize_, 
                                    (EMemoryBlock)(ushort)(Int16)(int)rawData_.Value);
                            }
                            else
                            {
                                mVal = new MbusValueAddress((Byte)dataSize_, (int)rawData_.Value);
                            }
                        }
                    } break;

                case MbusConst.EOBJECT_ID.ApplicationSelect:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // In Default mode this id yields null with an empty reason in the
                            // warning.
                            if (_createMode == EMode.SpecialFunction)
                            {
                                mVal = new MbusValueAppSelect((int)dataSize_, 
                                    (EMemoryBlock)(ushort)(Int16)(int)rawData_.Value);
                            }
                        }
                    } break;
                case MbusConst.EOBJECT_ID.Block:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            if (_createMode == EMode.SpecialFunction)
                            {
                                mVal = new MbusValueBlockSelection((int)dataSize_,
                                    (EMemoryBlock)(ushort)(Int16)(int)rawData_.Value);
                            }
                            else
                            {
                                // Block in Default mode yields null, and this text becomes the
                                // reason in the warning.
                                exMsg = string.Format("CreateMode 0x{0} is no 'SpecialFunction'", _createMode);
                            }
                        }
                    } break;
                
                case MbusConst.EOBJECT_ID.AccessNumber:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueAccessNumber((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.DeviceType: 
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueDeviceType((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.Manufacturer: 
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueManufacturer((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.ParameterSetIdent:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.BytesSequence)
                        {
                            mVal = new MbusValueParameterSetIdent((Byte[])rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.ModelVersion:
                    {
                        // The model version is only accepted as a 64-bit value; an Integer value
                        // yields null.
                        if (rawData_.ValueType == MbusValue.EValueType.BigInteger)
                        {
                            MbusValueModelVersion modVers = 
                                new MbusValueModelVersion((Int64)rawData_.Value);
                            mVal = modVers;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.MetrologyVersion:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueMetrologyVersion((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.WaterVersion:
                    {
                        // Like ModelVersion, only the 64-bit form is accepted.
                        if (rawData_.ValueType == MbusValue.EValueType.BigInteger)
                        {
                            Int64 hlValue = (Int64)rawData_.Value;
                            mVal = new MbusValueWaterVersion((int)dataSize_, hlValue);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.Customer: 
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueCustomer((int)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.CustomerLocation:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueCustomerLocation((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.AccessCodeUser:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueAccessCodeUser((int)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.AccessCodeOperator:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueAccessCodeOperator((int)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.AccessCodeSystemOperator:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueAccessCodeSystemOperator((int)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.AccessCodeDeveloper:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueAccessCodeDeveloper((int)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                // Both ids share one case; the class is chosen by the raw value type, not by which
                // id arrived. An integer gives MbusValueErrorFlags and a 64-bit value gives
                // MbusValueErrorFlagBig.
                case MbusConst.EOBJECT_ID.ErrorFlags:
                case MbusConst.EOBJECT_ID.ErrorFlagBig:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueErrorFlags((Byte)dataSize_, (int)rawData_.Value);
                        }
                        else if (rawData_.ValueType == MbusValue.EValueType.BigInteger)
                        {
                            mVal = new MbusValueErrorFlagBig((Byte)dataSize_, (Int64)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.RemoteControl:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueRemoteControl((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.SizeOfStorageBlock:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueSizeOfStorageBlock((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.StorageIntervalMonths:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueStorageIntervalMonths((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.ListeningWindowManagementDataTypeL:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueListeningWindowManagementDataTypeL((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.BaudRate:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueBaudRate((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.DurationSinceLastReadout:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // The only case that passes packedData_ into the constructor instead
                            // of assigning MultiplierCode.
                            mVal = new MbusValuesDurationSinceLastReadout((Byte)dataSize_, (Int32)rawData_.Value, packedData_);
                        }
                    } break;
                case MbusConst.EOBJECT_ID.WiFiQuality:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValuesWiFiQuality((Byte)dataSize_, (Int32)rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.EnergyMWh:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueEnergyMWh((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.ReactiveEnergyKVARh:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueReactiveEnergyKVARh((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.EnergyGJ:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueEnergyGJ((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                case MbusConst.EOBJECT_ID.VolumeKM3:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueVolumeKM3((Byte)dataSize_, (int)rawData_.Value, dfType_);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;
                
                case MbusConst.EOBJECT_ID.MassT:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            mVal = new MbusValueMassT((Byte)dataSize_, (int)rawData_.Value);
                            mVal.MultiplierCode = packedData_;
                        }
                    } break;

                case MbusConst.EOBJECT_ID.VolumeFeet3:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.Integer)
                        {
                            // No multiplier code is set for this volume type.
                            mVal = new MbusValueVolumeFeet3((Byte)dataSize_, (int)rawData_.Value);
                        }
                    } break;

                case MbusConst.EOBJECT_ID.WalkByDataSet:
                    {
                        if (rawData_.ValueType == MbusValue.EValueType.BytesSequence)
                        {
                            mVal = new MbusValuesWalkByDataSet((Byte[])rawData_.Value);
                        }
                    } break;

                default:
                    {
                        // The id is split into high and low byte for the message exactly as in
                        // CreateSpecialFunction, then a NotImplementedException is thrown, so
                        // callers must catch it for ids without a case.
                        string txt = string.Format("vif Type [0x{0:X02}, 0x{1:X02}] : 00 - primary, 0x100 - ext FD, 0x200 - ext FB, 0x400 - ext FF", vifType_ & 0xff00, vifType_ & 0xff);
                        _log.Fatal("MbusValueCreator::Create: NotImplemented " + txt);
                        throw new NotImplementedException(txt);
                    }
            }

            // Merges the raw validity only into a value that starts valid. The else branch
            // therefore runs both for null and for a value already marked invalid, such as the
            // Date size mismatch or the DateTime placeholder.
            if((mVal != null) && mVal.Valid)
            {
                mVal.SetValid(rawData_.Valid);
            }
            else
            {
                if (isWarn)
                {
                    string dataName = GetDataName(rawData_);
                    string valueName = GetValueName(rawData_);
                    string fieldName = GetFieldName(dfType_);
                    // Prints the numeric and named forms of the vif, data type, value type and
                    // field type, the size and exMsg, which is empty for plain type mismatches.
                    string txt = string.Format("MBusValueCreator::{0}: vifType=0x{1:X}={2}, dataType=0x{3:X}={4}, valueType=0x{5:X}={6}, size=0x{7:X2}, fieldType=0x{8:X}={9}: {10}",
                        "Create",
                        vifType_, GetVifName((uint)vifType_), rawData_.DataType, dataName, rawData_.ValueType, valueName, dataSize_,
                        dfType_, fieldName, 
                        exMsg);
                    _log.Warn(txt);
                }
            }

            return mVal;
        }

        /// <summary>
        /// Collects the manufacturer id, version and device type from the virtual entries in
        /// _valueList. A missing or invalid entry leaves its output at 0 and makes the result
        /// false, but the other entries are still read. Returns false at once when no list was
        /// given.
        /// </summary>
        private bool GetUserValuesFromList(out UInt16 manuId_, out Byte version_, out Byte medium_)
        {
            manuId_ = 0;
            version_ = 0;
            medium_ = 0;
            bool ret = true;

            if (_valueList == null) { return false; }

            MbusValue val = _valueList.GetById(MbusConst.EOBJECT_ID.VirtualUserData72ManufacturerId);  //virtual id
            if (val != null && val.Valid)
            {
                // The manufacturer id is taken from the value's extended text form and converted
                // back to a number by Convertor.
                string strManuId = val.ToExString();
                manuId_ = Convertor.ToManufacturerId(strManuId);
            }
            else { ret = false; }

            val = _valueList.GetById(MbusConst.EOBJECT_ID.VirtualUserData72Version);  //virtual id
            if (val != null && val.Valid)
            {
                // Unboxes an int and keeps its low 8 bits; DataValue must hold a boxed int here.
                version_ = (Byte)(int)val.DataValue;
            }
            else { ret = false; }

            val = _valueList.GetById(MbusConst.EOBJECT_ID.VirtualUserData72DeviceType);  //virtual id
            if (val != null && val.Valid)
            {
                // The medium output is filled from the virtual device type entry.
                medium_ = (Byte)(int)val.DataValue;
            }
            else  { ret = false; }

            return ret;
        }

        /// <summary>
        /// Looks up the EOBJECT_ID member name for a code and falls back to ??? when no name comes
        /// back, so log lines always show a name.
        /// </summary>
        private string GetVifName(uint vifType_)
        {
            System.Type type = typeof(MbusConst.EOBJECT_ID);
            string str = type.GetEnumName(vifType_);

            if (string.IsNullOrEmpty(str))
            {
                str = "???";
            }
            return str;
        }

        /// <summary>
        /// A null raw object gives an empty string instead of ???, so the two cases can be told
        /// apart in the log.
        /// </summary>
        private string GetDataName(MbusRawDataR rawData_)
        {
            if (rawData_ == null) { return string.Empty; }
            return GetDataName((object)rawData_.DataType);
        }
        /// <summary>
        /// Resolves the raw data type against EDataFieldType with the same ??? fallback as
        /// GetVifName.
        /// </summary>
        private string GetDataName(object dataType_)
        {
            System.Type type = typeof(EDataFieldType);
            string str = type.GetEnumName(dataType_);

            if (string.IsNullOrEmpty(str)) { str = "???"; }
            return str;
        }

        /// <summary>
        /// Same null handling as GetDataName, applied to the raw value type.
        /// </summary>
        private string GetValueName(MbusRawDataR rawData_)
        {
            if (rawData_ == null) { return string.Empty; }
            return GetValueName((object)rawData_.ValueType);
        }
        /// <summary>
        /// Names a value type from MbusValue.EValueType, printing ??? when it has no name.
        /// </summary>
        private string GetValueName(object valType_)
        {
            System.Type type = typeof(MbusValue.EValueType);
            string str = type.GetEnumName(valType_);

            if (string.IsNullOrEmpty(str)) { str = "???"; }
            return str;
        }

        /// <summary>
        /// Resolves the caller's field type against EDataFieldType, the same enum GetDataName uses,
        /// so Create's warning shows both the raw and the requested field type by name.
        /// </summary>
        private string GetFieldName(object fieldType_)
        {
            System.Type type = typeof(EDataFieldType);
            string str = type.GetEnumName(fieldType_);

            if (string.IsNullOrEmpty(str)) { str = "???"; }
            return str;
        }
    }
}
