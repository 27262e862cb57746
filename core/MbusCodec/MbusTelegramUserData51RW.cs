/*
 * Holds the data records of a CI 0x51 user data block as a list of MbusValue objects. Parse walks
 * the records with the inherited record header and creates one value for each record that carries
 * data. It then checks that the bytes consumed add up exactly to the announced length. Write does
 * the reverse from MbusValues and stores the byte count as Length. The description list and
 * GetList expose the same values, and container values are expanded into child entries.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesBravovo;
using Taldetec.Api.Mbus.ValuesVirtual;
using Taldetec.Api.Tools;
using System;
using System.Collections.Generic;

namespace Taldetec.MbusCodec
{
    public class MbusTelegramUserData51RW : MbusTelegramUserData
    {
        #region Constructor

        /// <summary>
        /// Used for parsing: the length tells Parse how many bytes of records to consume.
        /// </summary>
        public MbusTelegramUserData51RW(byte dataLength_)
            : base(dataLength_)
        {
        }

        /// <summary>
        /// Used for sending: the base length of 1 is replaced by the real byte count when Write
        /// runs.
        /// </summary>
        public MbusTelegramUserData51RW(MbusValuesList mbusValues_)
            : base((byte)1)
        {
            MbusValues = mbusValues_;
        }

        #endregion

        #region Public methods

        #region IMbusItemBase

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (null == streamWriter_)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long startPos = streamWriter_.Position;

            SetState(EMbusItemState.IN_PROGRESS, false);

            foreach (var mbusValue in MbusValues.Items)
            {
                mbusValue.Write(streamWriter_);
            }

            var currentPos = streamWriter_.Position;
            // Length becomes the number of bytes written, cast to byte, so it matches what a later
            // Parse of the same bytes would expect.
            Length = (byte)(currentPos - startPos);

            SetState(EMbusItemState.IN_PROGRESS, true);

            return streamWriter_.Position - startPos;
        }

        public override void Parse(MbusStreamReader streamReader_)
        {
            SetState(EMbusItemState.NOT_EXECUTED, false);

            if (null == streamReader_)
            {
                throw new ArgumentNullException("streamReader_");
            }

            RawData = streamReader_.RawData;

            // A length of 0 skips the loop entirely and completes with no values.
            var dataLen = Length;
            if (dataLen > 0)
            {
                var bytesReadSum = 0;
                do
                {
                    // dataRecordHeader is an inherited field reused for every record, so each
                    // Parse overwrites the previous record's header.
                    dataRecordHeader.Parse(streamReader_);
                    if (dataRecordHeader.Valid)
                    {
                        var dataSize = dataRecordHeader.GetDataSize();
                        // Records without data bytes still count their bytes toward the total, but
                        // only special-function records among them produce a value.
                        if ((dataSize > 0) || (dataRecordHeader.IsSpecialFunctions()))
                        {
                            MbusValue mbusValue = null;
                            try
                            {
                                // The reader is passed by ref, so the value factory may replace
                                // the reader that this loop continues with.
                                mbusValue = dataRecordHeader.CreateValueObject(ref streamReader_);
                            }
                            catch (System.Exception x)
                            {
                                ComTrace.Write(x.ToString());

                                if (null != mbusValue)
                                {
                                    mbusValue.SetValid(false);
                                }
                                else
                                {
                                    // A record that fails to decode is still added, as an
                                    // MbusValueInvalid, so it appears in the list.
                                    mbusValue = new Taldetec.Api.Mbus.ValuesCommon.MbusValueInvalid();
                                }
                            }

                            if (null != mbusValue)
                            {
                                MbuTrace.Write(mbusValue, streamReader_);
                                LogInvalidValue(mbusValue);
                                MbusValues.Add(mbusValue, true);
                            }

                            bytesReadSum += dataRecordHeader.ByteReadCount;

                            // More than 247 bytes of records aborts the parse, e.g. a running
                            // total of 248 throws MbusDataSizeTooBig.
                            if (bytesReadSum > 247)
                            {
                                throw new Taldetec.Api.Mbus.Exception.MbusDataSizeTooBig();
                            }
                        }
                        else
                        {
                            bytesReadSum += dataRecordHeader.ByteReadCount;
                        }
                    }

                } while ((dataRecordHeader.Valid) && (bytesReadSum < dataLen));
                // The loop ends on an invalid header or once the total reaches dataLen, and the
                // totals must then match exactly. An invalid header always fails here because its
                // bytes are not counted; overshooting fails too, e.g. dataLen 10 with records of 6
                // and 5 bytes gives 11.
                if (bytesReadSum != dataLen)
                {
                    throw new Taldetec.Api.Mbus.Exception.MbusWrongDataSize(bytesReadSum);
                }
            }

            SetState(EMbusItemState.NOT_EXECUTED, true);
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            var items = new List<DescriptionItem>();
            // The first entry describes the block itself through ToString.
            DescriptionItem filterListItem = new DescriptionItem(MbusConst.EXPORT_ID.MBUS_DATA_FRAME, "This", ToString(), true);
            items.Add(filterListItem);

            foreach (var val in MbusValues.Items)
            {
                if (null == val)
                {
                    continue;
                }

                // Containers become expandable entries whose children come from their own
                // description list; a container without IListDescription throws.
                if (val.IsDataContainer)
                {
                    filterListItem = new DescriptionItem(val.Id, val.Name, val, val.Valid);
                    filterListItem.Expandable = true;

                    var container = val as Api.Data.Interfaces.IListDescription;
                    if (null != container)
                    {
                        filterListItem.Children = container.GetDescriptionList();
                    }
                    else
                    {
                        throw new NotSupportedException("Data container object must implement IListSource");
                    }
                }
                else
                {
                    // Plain values also carry their measurement unit.
                    filterListItem = new DescriptionItem(val.Id, val.Name, val, val.Valid, val.MeasureUnit);
                }

                items.Add(filterListItem);
            }

            return items;
        }

        public override void AddToValues(MbusValuesList values_)
        {
            // The validity entry is added before the base call adds its own values.
            MbusValue validValue = new MbusValueVirtualUd72Valid(Valid);
            values_.Add(validValue);

            base.AddToValues(values_);
        }

        public override bool ContainsDescriptionHierarchy
        {
            get
            {
                return true;
            }
        }

        public override IEnumerable<MbusValue> GetList()
        {
            return MbusValues.Items;
        }

        public override bool IsDataContainer
        {
            get
            {
                return true;
            }
        }

        #endregion IMbusItemBase

        public override string ToString()
        {
            return "SND_UD_SD";
        }

        #endregion Public methods
        #region MBUS_51_SND_DATA

        #region IMbusItemBase

        public override MbusItemBase.EMbusCommand Id
        {
            get
            {
                return EMbusCommand.MBUS_CMD_RCV_DATA;
            }
        }

        public override bool Valid
        {
            get
            {
                // Only Length decides validity here; values marked invalid during Parse leave this
                // true.
                bool result = (Length >= 1);

                return result;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get
            {
                return EMbusItem.MBUS_SND_DATA;
            }
        }

        #endregion IMbusItemBase

        #endregion MBUS_51_SND_DATA
    }
}
