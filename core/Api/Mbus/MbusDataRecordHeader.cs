namespace Taldetec.Api.Mbus
{
    using System.Collections.Generic;

    /// <summary>
    /// Reads one data record of a telegram: Parse reads its header (DIB, and the VIB unless the
    /// DIF is a special function, code F), CreateValueObject then reads the data and makes the
    /// value through MbusValueCreator. The value id is the VIF type (see MbusConst.EOBJECT_ID);
    /// a special function has the id 0xF00 plus its DIF (see GetSpecialFunctionType).
    /// ByteReadCount counts all bytes of the record read so far.
    /// </summary>
    public class MbusDataRecordHeader : MbusReaderItemBase
    {
        #region fields

        private readonly MbusValueCreator.EMode _mode;

        private readonly MbusValuesList _values;

        private readonly MbusDataInformationBlock _dib = new MbusDataInformationBlock();

        private readonly MbusValueInformationBlock _vib = new MbusValueInformationBlock();

        private bool _valid;

        #endregion

        #region properties

        public int ByteReadCount { get; private set; }

        public override byte[] RawData
        {
            get { return null; }
        }

        public override bool Valid
        {
            get { return _valid; }
        }

        public override EMbusItem ItemId
        {
            get { return EMbusItem.MBUS_DATA_RECORD_HEADER; }
        }

        #endregion

        #region methods

        /// <summary>
        /// values_ is the list the record's values go to; the creator looks up earlier values in
        /// it (manufacturer, version, medium of an enhanced identification).
        /// </summary>
        public MbusDataRecordHeader(MbusValueCreator.EMode mode_, MbusValuesList values_)
        {
            _mode = mode_;
            _values = values_;
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            _valid = false;
            ByteReadCount = 0;
            _vib.Clear();

            _dib.Parse(mbusStreamReader_);
            ByteReadCount += _dib.ReadLength;

            if (!IsSpecialFunctions())
            {
                _vib.Parse(mbusStreamReader_);
                ByteReadCount += _vib.ReadLength;
            }

            _valid = true;
        }

        public bool IsSpecialFunctions()
        {
            return (_dib.Dif & 0x0F) == 0x0F;
        }

        /// <summary>
        /// Size of the record's data; variable length data gives 1 (its length byte), the exact
        /// length is known once the data is read.
        /// </summary>
        public byte GetDataSize()
        {
            if (_dib.DataFieldType == EDataFieldType.VariableLength)
            {
                return 1;
            }

            return _dib.DataFieldType.GetDataSize();
        }

        /// <summary>
        /// Reads the record's data and returns its value, its unit's prefix taken from its multiplier
        /// as for a RAM value, with storage number, device unit and function taken from the DIB;
        /// null when the creator has no value for the record.
        /// </summary>
        public MbusValue CreateValueObject(ref MbusStreamReader mbusStreamReader_)
        {
            MbusValueCreator creator = new MbusValueCreator(_mode, _values);
            int readLength = 0;
            MbusValue value;

            if (IsSpecialFunctions())
            {
                int functionType = GetSpecialFunctionType();
                value = (functionType != 0) ? creator.CreateSpecialFunction(functionType, mbusStreamReader_, ref readLength) : null;
                ByteReadCount += readLength;
            }
            else if (_vib.IsPlainTextVif)
            {
                int packedData;
                int vifType = _vib.GetPlainTextVifType(out packedData);
                value = creator.CreatePlainText(vifType, mbusStreamReader_, _dib.DataFieldType, ref readLength);
                ByteReadCount += readLength;
            }
            else
            {
                MbusRawDataR rawData = new MbusRawDataR(_dib.DataFieldType);
                rawData.Parse(mbusStreamReader_);
                // Counted before the value is made, so a record the creator refuses still
                // leaves the count right.
                ByteReadCount += rawData.ReadDataSize;

                int packedData;
                int vifType = GetVifType(out packedData);
                value = creator.Create(vifType, rawData, (byte)rawData.DataSize, packedData, _dib.DataFieldType);
            }

            if (value != null)
            {
                value.UpdateMeasurePrefix();
                value.StorageNumber = (byte)_dib.StorageNumber;
                value.DeviceId = _dib.SubUnit;
                value.SetSubType(GetSubType());
            }

            return value;
        }

        /// <summary>
        /// In a telegram (default mode) 0Fh and 1Fh start the manufacturer specific data that
        /// runs to the end of the user data (the special function holder), other codes (2Fh idle
        /// filler, 7Fh global readout) carry nothing and give 0. Inside the holder every DIF xFh
        /// is a special function of the device (1Fh RAM data, 2Fh RAM select, 4Fh service
        /// command).
        /// </summary>
        private int GetSpecialFunctionType()
        {
            if (_mode == MbusValueCreator.EMode.SpecialFunction)
            {
                return 0xF00 | _dib.Dif;
            }

            if (_dib.Dif == 0x0F || _dib.Dif == 0x1F)
            {
                return (int)MbusConst.EOBJECT_ID.SpecialFunctionHolder;
            }

            return 0;
        }

        private int GetVifType(out int packedData_)
        {
            if (_vib.IsMainExtensionVif)
            {
                return _vib.GetMainExtensionVifType(out packedData_);
            }

            if (_vib.IsAlternateExtensionVif)
            {
                return _vib.GetAlternateExtensionVifType(out packedData_);
            }

            if ((_vib.Vif & 0x7F) == 0x7F)
            {
                return _vib.GetManufacturerSpecificVifType(out packedData_);
            }

            if (!_vib.IsPrimaryVif)
            {
                // 7Eh (any VIF) and the like name no value of their own.
                packedData_ = 0;
                return _vib.Vif & 0x7F;
            }

            return _vib.GetPrimaryVifType(out packedData_);
        }

        private MbusValue.EValueSubType GetSubType()
        {
            switch (_dib.FunctionField)
            {
                case MbusDataInformationBlock.EFunctionField.MaximumValue:
                    return MbusValue.EValueSubType.MaxValue;
                case MbusDataInformationBlock.EFunctionField.MinimumValue:
                    return MbusValue.EValueSubType.MinValue;
                case MbusDataInformationBlock.EFunctionField.ValueDuringErrorState:
                    return MbusValue.EValueSubType.ValueDuringError;
                default:
                    return MbusValue.EValueSubType.Instant;
            }
        }

        #endregion
    }
}
