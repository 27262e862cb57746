/*
 * Decodes one walk-by data set byte block into header fields, dated readings and a twelve-month
 * history. The constructor checks the length, and if there are enough bytes InitData wraps them in
 * a stream for Parse. Parse reads in a fixed order: the header, the shared DRB and VIF
 * descriptors, the error and cut-off dates, the cut-off value, the last month end date and value,
 * then twelve 16-bit month values. Every reading is built by CreateDataValue from that one DRB and
 * VIF, so both must be parsed before any value is read. GetAbsoluteValueXMonthAgo combines the
 * last month end value with the month entries, and GetDescriptionList exports all of it as display
 * items.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;


using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesBigInteger;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesIntegerTable09;
using Taldetec.Api.Mbus.ValuesTimeRange;



namespace Taldetec.Api.Mbus.ValuesBravovo
{
    /// <summary>
    /// The set as a whole is marked invalid on short input, a set id other than 1, a non-primary
    /// VIF, a NoData field type or any exception during Parse; fields parsed before the failure
    /// stay readable.
    /// </summary>
    public class MbusValuesWalkByDataSet : MbusValue, IListDescription
    {
        #region Fields
        /// <summary>
        /// This is the array exactly as it was passed in, and DataValue returns it; it is null when
        /// the constructor received null.
        /// </summary>
        private readonly byte[] _dataValue;

        /// <summary>
        /// Header bytes are filled by Parse in stream order and keep their default 0 when the input
        /// was too short to parse.
        /// </summary>
        private byte _wbdsId;
        private byte _accessNumber;
        private byte _status;
        private UInt16 _timeToNextSync;
        private byte _semiSyncTxInterval;

        /// <summary>
        /// This is null when the stream ended before it or when the decoded date was empty, so
        /// consumers have to null-check it.
        /// </summary>
        private MbusValueWbDSErrorDate _errorDate;
        /// <summary>
        /// Unlike the other two dates, this one is null only when the stream ended, and it gets no
        /// emptiness or completeness check.
        /// </summary>
        private MbusValueWbDSCutOffDate _cutOffDate;
        /// <summary>
        /// This may be null because the result of ReadDataValue is taken with an as-cast, which
        /// yields null for any created type not derived from MbusValueIntOverflow.
        /// </summary>
        private MbusValueIntOverflow _valueCutOffDate;

        /// <summary>
        /// Once Parse gets this far this field is never null; when the stream ended, a date built
        /// from 0 and marked invalid stands in for it.
        /// </summary>
        private MbusValueWbDSLastMonthEndDate _lastMonthEndDate;
        /// <summary>
        /// This value is also entry 0 of the month list and the starting point for every absolute
        /// month value.
        /// </summary>
        private MbusValueIntOverflow _valueAtLastMonthEnd;

        #endregion

        #region Prop

        public byte WbDsId { get { return _wbdsId; } }
        public byte AccessNumber { get { return _accessNumber; } }
        public byte Status { get { return _status; } }
        public UInt16 TimeToNextSync { get { return _timeToNextSync; } }
        public byte SemiSyncTxInterval { get { return _semiSyncTxInterval; } }


        public MbusValueWbDSErrorDate ErrorDate { get { return _errorDate; } }
        public MbusValueWbDSCutOffDate CutOffDate { get { return _cutOffDate; } }
        public MbusValueIntOverflow ValueCutOffDate { get { return _valueCutOffDate; } }

        public MbusValueWbDSLastMonthEndDate LastMonthEndDate { get { return _lastMonthEndDate; } }
        public MbusValueIntOverflow LastMonthEndValue { get { return _valueAtLastMonthEnd; } }

        /// <summary>
        /// The count is 13 after a complete parse, 0 when the input was too short to parse, and
        /// smaller when Parse stopped partway through the month loop.
        /// </summary>
        public int MonthValueCount { get { return _valuesMonthList.Count; } }
        
        
        
        #endregion

        #region NestedClasses

        /// <summary>
        /// The DRB and VIF are parsed once from the header and shared by every reading. The DRB
        /// field type sets the raw layout of the cut-off and last month end values and decides
        /// whether a BCD6 mask byte follows each of them.
        /// </summary>
        private readonly MbusWbDSDimensionResolutionByte _drb = new MbusWbDSDimensionResolutionByte();
        private readonly MbusWbDSValueInformationFileld _vif = new MbusWbDSValueInformationFileld();

        private const int MAX_MONTH_VALUE_COUNT = 13;                         // current month + last 12 months
        /// <summary>
        /// The constant only sets the initial capacity; the actual size comes from Parse adding one
        /// entry and then inserting twelve.
        /// </summary>
        private readonly List<MbusValueIntOverflow> _valuesMonthList = new List<MbusValueIntOverflow>(MAX_MONTH_VALUE_COUNT);
        /// <summary>
        /// Index 0 is the last month end value and indices 1 to 12 are the month values; entries
        /// can be null, and an index outside Count throws from List.
        /// </summary>
        public MbusValueIntOverflow this[int index_] { get { return _valuesMonthList[index_]; } }


        #endregion

        #region Constructor
        /// <summary>
        /// The base size is the array length, or 0 for null, so null and arrays shorter than
        /// WbDsSize are both marked invalid without any parsing.
        /// </summary>
        public MbusValuesWalkByDataSet(byte[] dataValue_)
            : base((dataValue_ != null) ? dataValue_.Length : 0)
        {
            _dataValue = dataValue_;

            if (SizeInBytes < WbDsSize)
            {
                SetValid(false);
            }
            else
            {
                InitData();
            }
        }
        #endregion




        #region Methodes
        /// <summary>
        /// This is the minimum input length that is accepted for parsing; shorter input never
        /// reaches InitData.
        /// </summary>
        private const int WbDsSize = 47;
        private void InitData()
        {
            if (_dataValue != null)
            {
                MemoryStream memoryStream = new MemoryStream(_dataValue);
                // The using block disposes the reader once Parse returns. Parse catches its own
                // exceptions, so none reach this point.
                using (MbusStreamReader mbusStream = new MbusStreamReader(memoryStream))
                {
                    Parse(mbusStream);
                }
            }
        }

        /// <summary>
        /// Reads the raw field in the DRB's data type and builds a value with maxValue_ 0, so the
        /// maximum comes from the data type and the VIF ratio is used unchanged.
        /// </summary>
        private MbusValue ReadDataValue(MbusStreamReader mbusStream_)
        {
            MbusRawDataR rawData = new MbusRawDataR(_drb.DataFieldType);

            rawData.Parse(mbusStream_);

            return CreateDataValue(rawData, 0, false);
        }

        /// <summary>
        /// Maps the VIF's primary type to a typed value. maxValue_ 0 means the maximum is derived
        /// from the raw data type, and useDrbRatio_ swaps the VIF ratio for the DRB ratio plus a
        /// per-unit offset. The method never returns null, because any unbuilt value falls back to
        /// MbusValueInvalid.
        /// </summary>
        private MbusValue CreateDataValue(MbusRawDataR rawData_, uint  maxValue_, bool useDrbRatio_)
        {
            EDataFieldType dataType = rawData_.DataType;
            int sizeInBytes = rawData_.DataSize;

            int primaryVifType;

            int dimValueRatio;

            MbusValue dataValue = null;

            if (_vif.IsPrimaryVif)
            {
                primaryVifType = _vif.GetPrimaryVifType(out dimValueRatio);
            }
            else
            {
                // This throw happens outside the try below, so it is not turned into
                // MbusValueInvalid here; it propagates to Parse, whose catch marks the whole set
                // invalid.
                throw new NotSupportedException("WbDS vif type");
            }


            // With no maximum given, one is derived from the data type. A NoData type marks this
            // whole data set invalid, not just the value, and maxValue_ stays 0.
            if (maxValue_ == 0)
            {
                if (dataType != EDataFieldType.NoData)
                {
                    maxValue_ = MbusDataInformationField.GetMaxValue(dataType, true);
                }
                else
                {
                    SetValid(false);
                }

            }

            if (useDrbRatio_)
            {
                // The VIF ratio read above is overwritten, and the cases below add a unit-specific
                // offset to the DRB ratio.
                dimValueRatio = _drb.Ratio;
            }

            try
            {  // primaryVifType ... without vife extension

                // Each case builds its type only when the raw value is present and of the expected
                // value type; otherwise dataValue stays null and becomes MbusValueInvalid after
                // the switch.
                switch (primaryVifType)
                {

                    case 0x00:
                        if (rawData_.Value != null)
                        {
                            if (rawData_.ValueType == EValueType.Integer)
                            {
                                // Wh energy with the DRB ratio adds 3 to the ratio; for example, a
                                // DRB ratio of 1 gives multiplier code 4. A 64-bit raw value takes
                                // the MbusValueEnergyWhBig branch instead.
                                dataValue = new MbusValueEnergyWhx(sizeInBytes, (int)rawData_.Value, maxValue_);


                                if (useDrbRatio_)
                                {
                                    dataValue.MultiplierCode = dimValueRatio + 3;
                                }
                                else
                                {
                                    dataValue.MultiplierCode = dimValueRatio;
                                }
                            }
                            else if (rawData_.ValueType == EValueType.BigInteger)
                            {
                                dataValue = new MbusValueEnergyWhBig(sizeInBytes, (Int64)rawData_.Value);

                                if (useDrbRatio_)
                                {
                                    dataValue.MultiplierCode = dimValueRatio + 3;
                                }
                                else
                                {
                                    dataValue.MultiplierCode = dimValueRatio;
                                }
                            }

                            if (dataValue != null)
                            {
                                dataValue.SetValid(rawData_.Valid);
                            }
                        }
                        break;

                    case 0x08:                                             // 08 E3 energy Joule
                        {
                            if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                            {
                                dataValue = new MbusValueEnergyJx(sizeInBytes, (int)rawData_.Value, maxValue_);
                                if (useDrbRatio_)
                                {
                                    dataValue.MultiplierCode = dimValueRatio;
                                }
                                else
                                {
                                    dataValue.MultiplierCode = dimValueRatio;
                                }
                            }
                        }
                        break;

                    case 0x10:
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            // Volume adds 6 to the DRB ratio; for example, a DRB ratio of -2 gives
                            // multiplier code 4.
                            dataValue = new MbusValueVolume(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 6;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x18:
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueMass(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;


                    case 0x24:    // operating time [s] B xx10 seconds
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueOperatingTime(sizeInBytes, (Int32)rawData_.Value);

                            dataValue.MultiplierCode = dimValueRatio;
                        }
                        break;

                    case 0x28:    // 0x28     P[W]         power [W]           
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValuePower(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x30:    // <Vif> 0x30 NoUnit/SecondPart of word           
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValuePowerPerHour(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x38:    // <Vif> 0x38 VolumeFlux [m3/h]_: take 11,1m3/h !!HOT TOPIC!!        
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueVolumeFlowPerHour(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 6;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x40:    // <Vif> VolumeFlux [m3/min]_: 0x40 
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            // The volume flow offsets differ by time base: +6 for per hour, +7 for
                            // per minute and +9 for per second.
                            dataValue = new MbusValueVolumeFlowPerMin(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 7;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x48:    // <Vif> VolumeFlux [m3/s]_: 0x48 
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueVolumeFlowPerSec(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                                dataValue.MultiplierCode = dimValueRatio + 9;
                            else
                                dataValue.MultiplierCode = dimValueRatio;
                        }
                        break;

                    case 0x50:    // <Vif> 0x50 MassFlux [kg/h]
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueMassFlow(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x58:    // <Vif> Flow Temperature [C]_: bit 0/1 <Unit> °C... Real			
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueFlowTemperatureC(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x5C:    // <Vif> Return Temperature [C]_: bit 0/1 <Unit> °C... Real			
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueReturnTemperatureC(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x60:    // <Vif> Temperature Difference [K]_: bit 0/1 K ...Real				
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {

                            dataValue = new MbusValueTemperatureDifferenceK(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x64:    // 0x64 to 0x67 External Temperature [C]_: bit 0/1 <Unit> °C... Real		
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueExternalTemperatureC(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x68:    // 0x68 Pressure [bar]				
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {

                            dataValue = new MbusValuePressureBar(sizeInBytes, (Int32)rawData_.Value, maxValue_);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio + 3;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;



                    case 0x6E:    // 0x6E UnitsForHCA_:           			
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {

                            // HCA units have no else branch, so without the DRB ratio the value
                            // keeps its own default multiplier code.
                            dataValue = new MbusValueUnitsHCA(sizeInBytes, (Int32)rawData_.Value, maxValue_);
                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x70:    // 0x70 to 0x73 AveragingDuration [s]_: bit 1/0 -> <Unit>	
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {

                            dataValue = new MbusValueAveragingDuration(sizeInBytes, (Int32)rawData_.Value);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x74:    // 0x74 to 0x77 ActuallyDuration_: bit 1/0	
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {

                            dataValue = new MbusValueActuallyDuration(sizeInBytes, (Int32)rawData_.Value);

                            if (useDrbRatio_)
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                            else
                            {
                                dataValue.MultiplierCode = dimValueRatio;
                            }
                        }
                        break;

                    case 0x78:    // 0x78 Fabrication Number			
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            // The identification cases set no multiplier code at all.
                            dataValue = new MbusValueFabricationNumber(sizeInBytes, (Int32)rawData_.Value);
                        }
                        break;

                    case 0x79:    // 0x79 Enhanced Identification				
                        if (rawData_.Value != null && rawData_.ValueType == EValueType.Integer)
                        {
                            dataValue = new MbusValueEnhancedIdentification(sizeInBytes, (Int32)rawData_.Value);
                        }
                        break;

                    default:
                        // An unhandled VIF type is only written to the trace, and the null result
                        // becomes MbusValueInvalid below.
                        var errMsg_ = string.Format("WbDS vif type 0x{0:X02}", primaryVifType);
                        Trace.WriteLine(errMsg_);
                        break;

                }

            }
            catch (System.Exception ex_)
            {
                // Any exception while building a value, for example from casting Value, is logged,
                // and the result is replaced by the MbusValueInvalid fallback.
                _log.Error(ex_);
                dataValue = null;
            }

            if (dataValue != null)
            {
                // The raw data's invalid flag is carried over to the value, but a valid raw flag
                // never makes an invalid value valid again.
                if (dataValue.Valid && !rawData_.Valid)
                {
                    dataValue.SetValid(rawData_.Valid);
                }
            }
            else
            {
                dataValue = new MbusValueInvalid();
            }

            return dataValue;
        }


        /// <summary>
        /// Always reads a 16-bit integer, whatever the DRB field type is. The raw parse happens
        /// before any check, so the stream stays aligned even when no value is built.
        /// </summary>
        private MbusValue ReadMonthDataValue(MbusStreamReader mbusStream_)
        {
            MbusRawDataR rawData = new MbusRawDataR(EDataFieldType.Integer16);

            rawData.Parse(mbusStream_);

            MbusValue mbusValue = null;

            // A month value is built only when the last month end value exists and is valid. It is
            // given that value's MaxValue so both share one overflow range, and it uses the DRB
            // ratio.
            if (_valueAtLastMonthEnd != null && _valueAtLastMonthEnd.Valid)
            {
                uint maxValue = _valueAtLastMonthEnd.MaxValue;

                if (rawData.Value != null && rawData.ValueType == EValueType.Integer)
                {
                    mbusValue = CreateDataValue(rawData, maxValue, true);
                }

            }


            if (mbusValue != null)
            {
                if (mbusValue.Valid)
                {
                    if (!rawData.Valid)
                    {
                        mbusValue.SetValid(rawData.Valid);
                    }

                    // The UInt16 cast maps both -32768 and 32768 to 32768, so the raw pattern
                    // 0x8000 marks the month value invalid regardless of sign handling.
                    if ((UInt16)(int)rawData.Value == 32768)
                    {
                        mbusValue.SetValid(false);
                    }


                }
            }
            else
            {
                // When no value could be built, a default HCA value is returned as a placeholder
                // so the loop in Parse still gets an entry.
                mbusValue = new MbusValueUnitsHCA();

            }
            return mbusValue;
        }


       


        /// <summary>
        /// Formats the five header fields on one line, for example "Id=1, acc=5, sts=0, t2NS=120,
        /// Sync=80".
        /// </summary>
        public string PrintHead()
        {
            string head = string.Format("Id={0}, acc={1}, sts={2}, t2NS={3}, Sync={4}", _wbdsId, _accessNumber, _status, _timeToNextSync, _semiSyncTxInterval);
            return head;
        }

        /// <summary>
        /// The read order follows the byte layout and cannot be rearranged. Any exception,
        /// including a premature end of stream, is caught below and leaves the fields read so far
        /// in place.
        /// </summary>
        private void Parse(MbusStreamReader mbusStream_)
        {

            try
            {
                bool eof;

                // The leading byte is read only to advance past it.
                var prefix = mbusStream_.GetByte(out eof);

                _wbdsId = mbusStream_.GetByte(out eof);
                _accessNumber = mbusStream_.GetByte(out eof);
                _status = mbusStream_.GetByte(out eof);
                _timeToNextSync = mbusStream_.GetWord(out eof);
                _semiSyncTxInterval = mbusStream_.GetByte(out eof);

                // A set id other than 1 marks the set invalid, but parsing continues so that the
                // remaining fields are still filled.
                if (_wbdsId != 1)
                    SetValid(false);



                if (eof)
                {
                    throw new MbusStreamEofFound();
                }

                // The DRB and VIF must be read before any value, because ReadDataValue and
                // CreateDataValue depend on both.
                _drb.Parse(mbusStream_);
                _vif.Parse(mbusStream_);


                var errorTime = mbusStream_.GetWord(out eof);

                if (!eof)
                {
                    _errorDate = new MbusValueWbDSErrorDate(2, errorTime);

                    // An empty error date is dropped, so it is not exported. A non-empty date that
                    // is not a complete WbDS date is kept but marked invalid.
                    if (_errorDate.IsEmpty)
                    {
                        _errorDate = null;
                    }
                    else if (_errorDate.PartsIncluded != TaldetecDateTime.EPartsIncluded.CompleteWbDSDateTime)
                    {
                        _errorDate.SetValid(false);
                    }

                    // The MbuTrace.Write calls do nothing and do not touch the stream.
                    MbuTrace.Write(_errorDate, mbusStream_);
                }
                else
                {
                    _errorDate = null;
                }


                var interupeTime = mbusStream_.GetWord(out eof);

                if (!eof)
                {
                    _cutOffDate = new MbusValueWbDSCutOffDate(2, interupeTime);
                }
                else
                {
                    _cutOffDate = null;
                }


                _valueCutOffDate = ReadDataValue(mbusStream_) as MbusValueIntOverflow;


                MbuTrace.Write(_cutOffDate, mbusStream_);





                // In the BCD6 layout a mask byte follows the value; a nonzero mask invalidates the
                // value, and a missing byte ends the parse with the whole set invalid.
                if (_drb.DataFieldType == EDataFieldType.Bcd6)
                {
                    var bcd6MaskByte = mbusStream_.GetByte(out eof);

                    if (eof)
                    {
                        throw new MbusStreamEofFound();
                    }

                    if (bcd6MaskByte != 0)
                    {
                        if (_valueCutOffDate != null)
                        {
                            _valueCutOffDate.SetValid(false);
                        }
                    }
                }
                MbuTrace.Write(_valueCutOffDate, mbusStream_);





                var monthEndTime = mbusStream_.GetWord(out eof);

                if (!eof)
                {
                    _lastMonthEndDate = new MbusValueWbDSLastMonthEndDate(2, monthEndTime);
                }
                else
                {
                    // A zero date marked invalid stands in when the stream ended, so the check
                    // below and the export never see null.
                    _lastMonthEndDate = new MbusValueWbDSLastMonthEndDate(2, 0);

                    _lastMonthEndDate.SetValid(false);
                }

                if (_lastMonthEndDate.Valid)
                {
                    // Only a non-empty, incomplete date is invalidated; an empty date keeps its
                    // validity.
                    if (!_lastMonthEndDate.IsEmpty && (_lastMonthEndDate.PartsIncluded != TaldetecDateTime.EPartsIncluded.CompleteWbDSDateTime))
                    {
                        _lastMonthEndDate.SetValid(false);
                    }
                }
                MbuTrace.Write(_lastMonthEndDate, mbusStream_);



                _valuesMonthList.Clear();

                _valueAtLastMonthEnd = ReadDataValue(mbusStream_) as MbusValueIntOverflow;



                if (_drb.DataFieldType == EDataFieldType.Bcd6)
                {
                    var bcd6MaskByte = mbusStream_.GetByte(out eof);

                    if (eof)
                    {
                        throw new MbusStreamEofFound();
                    }

                    if (bcd6MaskByte != 0)
                    {
                        if (_valueAtLastMonthEnd != null)
                        {
                            _valueAtLastMonthEnd.SetValid(false);
                        }
                    }
                }
                MbuTrace.Write(_valueAtLastMonthEnd, mbusStream_);



                // The last month end value goes to index 0, and each month value is inserted at
                // index 1, pushing the earlier ones up. The list therefore ends in reverse read
                // order: the first value read sits at 12 and the last at 1. Null results are
                // inserted as well, which keeps the count at 13.
                _valuesMonthList.Add(_valueAtLastMonthEnd);
                for (int i = 0; i < 12; i++)
                {
                    var lme = ReadMonthDataValue(mbusStream_) as MbusValueIntOverflow;

                    if (lme != null)
                    {
                        MbuTrace.Write(lme, mbusStream_);


                        // month values can not be calculated from an invalid LastMonthEnd value
                        if (_valueAtLastMonthEnd != null && !_valueAtLastMonthEnd.Valid)
                        {
                            lme.SetValid(false);
                        }
                    }
                    _valuesMonthList.Insert(1, lme);
                }


            }
            catch (System.Exception ex_)
            {
                // The exception is logged and the set is marked invalid; the month list keeps
                // whatever entries were added before the failure.
                _log.Error(ex_);
                SetValid(false);
            }

        }

        /// <summary>
        /// Monthly memory / Value in month before
        /// </summary>
        /// <param name="month_">
        /// number of months before the last month end / 0:last month end value, 1:month before ...
        /// </param>
        /// <returns></returns>
        public MbusValueIntOverflow GetAbsoluteValueXMonthAgo(int month_)
        {
            // An invalid zero-valued HCA placeholder is returned for every rejected request.
            MbusValueIntOverflow absVal = new MbusValueUnitsHCA(0, 0, 0U);
            absVal.SetValid(false);


            if (_valueAtLastMonthEnd == null || _valuesMonthList == null)
            {
                return absVal;
            }

            if (_valuesMonthList.Count <= 0)
            {
                return absVal;
            }


            // The valid range is 0 to Count minus 1, so after a complete parse it is 0 to 12;
            // month_ 0 returns the cloned last month end value unchanged.
            if (!(month_ >= 0 && month_ < _valuesMonthList.Count))
                return absVal;


            if (!_valueAtLastMonthEnd.Valid || _valueAtLastMonthEnd == null)
            {
                return absVal;
            }

            // Clone must yield an MbusValueIntOverflow; if it does not, an exception is thrown
            // instead of returning the placeholder.
            absVal = _valueAtLastMonthEnd.Clone() as MbusValueIntOverflow;

            if (absVal == null)
            {
                throw new InvalidCastException("Value LME must be inherited from MbusValueIntOverflow");
            }



            // Subtract is applied for entries 1 through month_ in turn; for example, month_ 2
            // applies entry 1 and then entry 2. The first invalid entry marks the result invalid
            // and stops the loop.
            for (var m = 1; m <= month_; m++)
            {
                var relVal = _valuesMonthList[m];

                if (_valuesMonthList != null && relVal.Valid)
                {
                    absVal.Subtract(relVal);
                }
                else
                {
                    absVal.SetValid(false);
                    break;
                }

            }

            return absVal;
        }

        #endregion

        #region OverridedMethodes

        public override string Name { get { return "WalkByDataSet"; } }
        public override string MeasureUnit { get { return "WbDS"; } }
        public override string MeasureUnitLong { get { return "Walk by Data Set"; } }

        public override EValueType ValueType { get { return EValueType.BytesSequence; } }

        /// <summary>
        /// The setter discards any assignment, so DataValue always returns the constructor's array.
        /// </summary>
        public override object DataValue { get { return _dataValue; } protected set { } }
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.WalkByDataSet; } }
        #endregion



        #region IListDescription Members

        public override IEnumerable<MbusValue> GetList()
        {
            throw new NotSupportedException();
        }

        public override bool IsDataContainer
        {
            get { return true; }
        }

        /// <summary>
        /// Header items come first, then the dates and values only when they are non-null, then an
        /// expandable node of raw month entries, and finally the absolute month values at the top
        /// level.
        /// </summary>
        public IList<DescriptionItem> GetDescriptionList()
        {
            
            var descList = new List<DescriptionItem>();

            DescriptionItem item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsValid, "Valid", Valid.ToString());
            descList.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsId, "WbDSId", WbDsId);
            descList.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsAccessNumber, "AccessNumber", AccessNumber);
            descList.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsStatus, "Status", Status);
            descList.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsTimeToNextSync, "TimeToNextSync", TimeToNextSync.ToString(CultureInfo.InvariantCulture), true, "Second");
            descList.Add(item);


            // Integer division by 16 truncates; for example, 80 gives "5" and 79 gives "4".
            item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsSemiSyncTxInterval, "SemiSyncTxInterval", (SemiSyncTxInterval / 16).ToString(CultureInfo.InvariantCulture), true, "Second");
            descList.Add(item);


            if (ErrorDate != null)
            {
                item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsErrorDate, "ErrorDate", ErrorDate, ErrorDate.Valid);
                descList.Add(item);
            }

            if (CutOffDate != null)
            {
                item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsCutOffDate, "CutOffDate", CutOffDate, CutOffDate.Valid);
                descList.Add(item);
            }

            if (ValueCutOffDate != null)
            {
                item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsValueCutOffDate, "ValueCutOffDate", ValueCutOffDate, ValueCutOffDate.Valid, ValueCutOffDate.MeasureUnit);
                descList.Add(item);
            }

      

            if (LastMonthEndDate != null)
            {
                item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsLastMonthEndDate, "LastMonthEndDate", LastMonthEndDate, LastMonthEndDate.Valid);
                descList.Add(item);
            }


            if (LastMonthEndValue != null)
            {
                item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsLastMonthEndValue, "LastMonthEndValue", LastMonthEndValue, LastMonthEndValue.Valid,LastMonthEndValue.MeasureUnit);
                descList.Add(item);
            }

            // The value 0 is only a placeholder for this container item. Its Children list is
            // filled by the loop below after the item has been added, and the additions show up
            // because the item holds the same list instance.
            item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsRawMonthValues, "WbdsRawMonthValues", (byte)0);

            item.Expandable = true;
        
            List<DescriptionItem> monthValueList = new List<DescriptionItem>();

            item.Children = monthValueList;
            descList.Add(item);


            int monthValueIndex;


            // Starting at 1 skips the last month end value at index 0, which is already listed;
            // null entries are skipped.
            for (uint ii = 1; ii < MonthValueCount; ii++)
            {
                monthValueIndex = (int)ii;

                MbusValueIntOverflow absoluteValue = this[monthValueIndex];


                if (absoluteValue != null)
                {
                    var mask = (uint)(absoluteValue.Id);
                    // The month index goes into bits 20 to 23 of the value's Id; for example, ii
                    // 12 ORs in 0x00C00000. Indices up to 15 fit, and the list holds at most 12.
                    mask |= (ii << 20) & 0x00F00000;

                    item = new DescriptionItem((MbusConst.EOBJECT_ID)mask, string.Format("Value for Month {0}", ii), absoluteValue, absoluteValue.Valid, absoluteValue.MeasureUnit);
                    monthValueList.Add(item);
                }

            }


            for (uint ii = 1; ii < MonthValueCount; ii++)
            {
                monthValueIndex = (int)ii;

                // The absolute values reuse the same ids and names as the raw child items but are
                // added at the top level. A month that cannot be resolved yields the invalid
                // placeholder rather than null.
                MbusValueIntOverflow absoluteValue = GetAbsoluteValueXMonthAgo(monthValueIndex);


                if (absoluteValue != null)
                {
                    var mask = (uint)(absoluteValue.Id);
                    mask |= (ii << 20) & 0x00F00000;

                    item = new DescriptionItem((MbusConst.EOBJECT_ID)mask, string.Format("Value for Month {0}", ii), absoluteValue, absoluteValue.Valid, absoluteValue.MeasureUnit);
                    descList.Add(item);
                }

            }

            return descList;
        }

        /// <summary>
        /// Returning false means the items from GetDescriptionList are not themselves reported as
        /// lists.
        /// </summary>
        public  bool ContainsListCollection { get { return false; } }

        #endregion

        #region Overrride

        public override string ToString()
        {
            // The string form is always empty; readable output comes from PrintHead and
            // GetDescriptionList.
            return string.Empty;
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            // The data set is decode-only, so writing always throws.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// A single logger is shared by all instances and used by both catch blocks.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MbusValuesWalkByDataSet));

    }
}
