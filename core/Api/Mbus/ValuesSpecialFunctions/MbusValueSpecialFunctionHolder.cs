using System;
using System.Collections.Generic;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesBravovo;

namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Wrapper for holding special functions - must be own telegram
    /// </summary>
    [TypeConverter(typeof(DataItemMbusValueConverter))]
    public class MbusValueSpecialFunctionHolder : MbusValue, IListDescription, IMbusReader
    {
        #region FIELDS
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MbusValueSpecialFunctionHolder));
        #endregion

        #region PROPERTIES & INDEXERS

        public MbusValuesList MbusValues { get; private set; }

        #endregion

        #region METHODS
        /// <summary>
        /// Create hosting object with given size
        /// It is not empty, but must be filled with calling Add()
        /// </summary>
        /// <param name="sizeInBytes_"></param>
        public MbusValueSpecialFunctionHolder(int sizeInBytes_) : base(sizeInBytes_)
        {
            // Several special-function records of the same kind may share one telegram.
            DuplicatesInListsAllowed = true;
            MbusValues = new MbusValuesList();
        }

        /// <summary>
        /// Create hosting object with given size and contained value
        /// </summary>
        /// <param name="value_"></param>
        public MbusValueSpecialFunctionHolder(MbusValue value_)
            : this(1)
        {
            if (value_ != null)
            {
                // A null value leaves the holder empty rather than throwing.
                MbusValues.Add(value_, true);
            }
        }

        /// <summary>
        /// Create hosting object with given size and contained list of values/values
        /// </summary>
        public MbusValueSpecialFunctionHolder(MbusValuesList mbusValues_)
            : this(1)
        {
            if (mbusValues_ != null)
            {
                // The caller's list is adopted by reference, not copied.
                MbusValues = mbusValues_;
            }
        }

        /// <summary>
        /// Parse contained special function records from stream
        /// </summary>
        /// <param name="streamReader_">Source data for parsing</param>
        public void Parse(MbusStreamReader streamReader_)
        {
            // With no size there is nothing to consume, so the stream is left untouched.
            if (SizeInBytes <= 0) { return; }
            // The byte cast wraps any size above 255, and the loop stops against that wrapped
            // limit.
            byte maxBytesCount = (byte)SizeInBytes;

            MbusDataRecordHeader dataRecord = new MbusDataRecordHeader(MbusValueCreator.EMode.SpecialFunction, MbusValues);

            int bytesRead = 0;
            bool bResult;
            do
            {
                // Parse header
                dataRecord.Parse(streamReader_);
                if (dataRecord.Valid)
                {
                    byte dataSize = dataRecord.GetDataSize();
                    // Special-function records have a data length of 0 but must still be turned
                    // into value objects.
                    if (dataSize > 0 || dataRecord.IsSpecialFunctions())
                    {   // SPFs have data length=0
                        // Create specialfunctions object with info about
                        // 1. Data block in the memory
                        MbusValue obj = null;
                        try
                        {
                            // 2. VIF
                            // 3. VIFE count
                            // 4. VIFE
                            // 5. Length data
                            obj = dataRecord.CreateValueObject(ref streamReader_);
                        }
                        catch (System.Exception ex)
                        {
                            // A failed record is kept as an invalid entry so the count of parsed
                            // records stays intact.
                            _log.Error(ex);
                            if (obj != null)
                            {
                                obj.SetValid(false);
                            }
                            else
                            {
                                obj = new Taldetec.Api.Mbus.ValuesCommon.MbusValueInvalid();
                            }
                        }

                        if (obj != null)
                        {
                            MbuTrace.Write(obj, streamReader_);
                            MbusValues.Add(obj, true);
                        }

                        bytesRead += dataRecord.ByteReadCount;
                        // The 247-byte ceiling matches the RAM data payload limit; a larger total
                        // aborts the parse.
                        if (bytesRead > 247)
                        { throw new MbusDataSizeTooBig(); }
                    }
                    else
                    {
                        bytesRead += dataRecord.ByteReadCount;
                    }
                }

                // The loop stops on the first invalid header, or once the declared size has been
                // consumed.
                bResult = dataRecord.Valid && (bytesRead < maxBytesCount);
            }
            while (bResult);

            // Any mismatch, whether short or overrun, is treated as fatal, so partial parses are
            // never returned silently.
            if (bytesRead != maxBytesCount)
            {
                throw new MbusWrongDataSize(bytesRead);
            }
        }

        /// <summary>
        /// Write telegram based on parameter and value (this class)
        /// </summary>
        /// <param name="streamWriter_">Target stream</param>
        /// <returns>Length in bytes</returns>
        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }
            // Must be declared here, because of MbusFrameData (different positions before and after value writing)
            long pos = streamWriter_.Position;
            // One leading code byte covers all contained records; the records follow it directly.
            streamWriter_.Write((byte)0x0F); // select cyclic storage

            // Writing MBUS structure can be done in many levels and classes, from this point.
            // Initial object could be "SpecialFunctionHolder" - as a wrapper.
            // This is now the place, where wrapping object tells to all members "write yourself".
            foreach (MbusValue value in MbusValues.Items)
            {
                MbusValueServiceCmd serviceCmd = value as MbusValueServiceCmd;
                if (serviceCmd != null)
                {
                    // Write service command without external DIFs!
                    serviceCmd.Write(streamWriter_, false);
                }
                else
                {
                    // Write DIF, DIFEs, VIF, VIFEs and data
                    value.Write(streamWriter_);
                }
            }

            long posEnd = streamWriter_.Position;
            // Size to struct
            SizeInBytes = (byte)(posEnd - pos); // in bytes

            return posEnd - pos;
        }
        #endregion

        #region implementation of MbusValue
        public override string Name { get { return "SpecialFunctionHolder"; } }
        public override string MeasureUnit { get { return "SFH"; } }
        public override string MeasureUnitLong { get { return "Special Function Holder"; } }
        public override MbusValue.EValueType ValueType { get { return MbusValue.EValueType.BytesSequence; } }
        public override object DataValue
        {   // This is a wrapper for MbusValues
            get
            {
                // Contents are reached through MbusValues or GetList, not through DataValue.
                return null;
            }
            protected set { }
        }
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.SpecialFunctionHolder; } }

        public override bool IsDataContainer { get { return true; } }
        public override bool NeedsOwnTelegram
        {   // To get propfix "01"
            get
            {
                // The holder needs its own telegram only if one of its members does; an empty
                // holder never does.
                bool result = false;
                if (MbusValues != null && MbusValues.Count > 0)
                {
                    foreach (MbusValue mbusValue in MbusValues)
                    {
                        if (mbusValue.NeedsOwnTelegram)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
            protected set { base.NeedsOwnTelegram = value; }
        }
        public override IEnumerable<MbusValue> GetList()
        {
            return MbusValues.Items;
        }
        /// <summary>
        /// For Mbus telegram writing
        /// </summary>
        public byte[] RawData
        {
            get { return null; } // write telegram simple
        }
        #endregion

        #region implementation of IListDescription
        public IList<DescriptionItem> GetDescriptionList()
        {
            List<DescriptionItem> itemsList = new List<DescriptionItem>();
            foreach (MbusValue value in MbusValues.Items)
            {
                if (value != null)
                {
                    DescriptionItem item;
                    if (value.IsDataContainer)
                    {
                        item = new DescriptionItem(value.Id, value.Name, value, value.Valid, null);
                        item.Expandable = true;
                        IListDescription listValue = value as IListDescription;
                        if (listValue != null)
                        {   // Add recursively next elements
                            item.Children = listValue.GetDescriptionList();
                        }
                        else
                        {
                            // Every container must also supply a description list, or the tree
                            // could not be expanded.
                            throw new NotSupportedException("Data container object must implement IListSource");
                        }
                    }
                    else
                    {
                        item = new DescriptionItem(value.Id, value.Name, value, value.Valid, value.MeasureUnit);
                    }
                    itemsList.Add(item);
                }
            }
            return itemsList;
        }
        /// <summary>
        /// Contains no nested list collections
        /// </summary>
        public bool ContainsListCollection { get { return false; } }

        #endregion

        #region implementation of IMbusReader
        /// <summary>
        /// Extended string representation
        /// </summary>
        public override String ToExString() { return ToString(); }
        /// <summary>
        /// Print all contained values, separated by " | "
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string str = string.Format("SFH({0}): ", MbusValues.Count);
            bool isFirst = true;
            foreach (MbusValue value in MbusValues.Items)
            {
                string tmp = value.ToString();
                if (!isFirst)
                {
                    str += " | ";
                }
                isFirst = false;
                str += tmp;
            }
            return str;
        }


        #endregion
    }
}
