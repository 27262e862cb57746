/*
 * Groups M-Bus values into batches and sends each batch through the injected IWriteMBus with
 * SendUdSd. WriteItems walks the input in order, writing each accepted value into a shared
 * in-memory stream and a parallel list so that the stream size tracks the batch. It flushes
 * through DoWrite when a value needs its own telegram or when IsBeyondThreshold reports the stream
 * as too large. DoWrite can prepend customer and access-code values and hold back the last value
 * for the next batch, then sends and resets the stream and list. The stream and list must stay in
 * step between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Taldetec.Api;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesIntegerTable11;
using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device.Write
{
    public class MBusWriterSorted : WriterBase
    {
        /// <summary>
        /// Supplies the authorization values, the size threshold test and the actual send.
        /// </summary>
        private IWriteMBus _writeMBus;

        public bool UseAuthorization { get; set; }

        public MBusWriterSorted(IWriteMBus writeMBus_)
        {
            _writeMBus = writeMBus_;
            // Authorization values are prepended to every batch unless this is turned off.
            UseAuthorization = true;
        }

        /// <summary>
        /// Writes both values at the current stream end and then restores the position, so their
        /// bytes count toward the stream length checked in DoWrite; the list gets customer first,
        /// then access code, ahead of the batch.
        /// </summary>
        private void AddAuthorisation(MbusValuesList mvWriteList_, MbusStreamWriter streamWriter_)
        {
            int customerToWrite;
            int accesscodeOperator;
            _writeMBus.GetAuthorization(out customerToWrite, out accesscodeOperator);
            
            var valueCustomer = new MbusValueCustomer(customerToWrite);
            var valueAccessCodeOperator = new MbusValueAccessCodeOperator(accesscodeOperator);

            var nStreamPos = streamWriter_.Position;
            valueCustomer.Write(streamWriter_);
            valueAccessCodeOperator.Write(streamWriter_);
            streamWriter_.Position = nStreamPos;

            mvWriteList_.Insert(0, valueAccessCodeOperator);
            mvWriteList_.Insert(0, valueCustomer);
        }

        /// <summary>
        /// Sends all the current items in the stream. Returns if error occurs
        /// </summary>
        /// <param name="mvWriteList_"></param>
        /// <param name="streamWriter_"></param>
        /// <returns></returns>
        private Condition DoWrite(MbusValuesList mvWriteList_, MbusStreamWriter streamWriter_) 
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }
            if (mvWriteList_ == null || mvWriteList_.Count <= 0)
            {
                return MbusCondition.DefDataOk;
            }
            if (UseAuthorization)
            {
                AddAuthorisation(mvWriteList_, streamWriter_);
            }            

            MbusValue lastToAdd = null;

            // When the stream, authorization included, holds 247 bytes or more, the last value is
            // removed from this batch and carried into the next one.
            if (streamWriter_.Length >= 247)//Danger Zone!
            {
                lastToAdd = mvWriteList_.RemoveLast();
            }

            // The send takes only the list, so the stream is emptied here and again afterwards;
            // after the send the stream and list hold just the carried value, if there is one.
            streamWriter_.Position =0;
            streamWriter_.WriteStream.SetLength(0);
     
            var res = _writeMBus.SendUdSd(mvWriteList_);

            streamWriter_.Position = 0;
            streamWriter_.WriteStream.SetLength(0);
            mvWriteList_.Clear();
            if (lastToAdd != null)
            {
                lastToAdd.Write(streamWriter_);
                mvWriteList_.Add(lastToAdd);
            }

            // Returns the SendUdSd result; WriteItems stops on anything other than DefDataOk.
            return res;
        }

        /// <summary>
        /// should be used as single point of access by writing to the device via proto, so that command stack will be blocked.
        /// e.g. from SoftwareUpdate
        /// </summary>
        /// <param name="itemsToWrite_"></param>
        /// <returns>Returns error occured or DefDataOk on success</returns>
        public Condition WriteItems(List<MbusValue> itemsToWrite_)
        {
            if (itemsToWrite_ == null ||itemsToWrite_.Count <= 0)
            {
                return MbusCondition.DefDataOk;
            }

            var mvWriteList = new MbusValuesList();

            var memStream = new MemoryStream();
            var streamWriter = new MbusStreamWriter(memStream);

            var res = MbusCondition.DefDataOk;                        
            MbusValue mbusValue;

            // doWrite requests a flush; nItems counts batch values other than customer and
            // access-code entries.
            bool doWrite = false;
            int nItems = 0;
            int i = 0;
            while (i < itemsToWrite_.Count)
            {
                mbusValue = itemsToWrite_[i];
                if (mbusValue == null || mbusValue is MbusValueInvalid)
                {
                    ++i;
                    continue;
                }

                var addMvToList = false;
                // A value that needs its own telegram joins only an empty batch; otherwise it is
                // not added, the batch is flushed, and i stays put so the same value is retried.
                // Example: A, B (own telegram), C sends [A], then [B], then [C], each with
                // authorization prepended.
                if (mbusValue.NeedsOwnTelegram)
                {
                    doWrite = true;
                    if (nItems == 0)
                    {
                        addMvToList = true;
                    }                    
                }
                else
                {
                    addMvToList = true;
                }
                
                if (addMvToList)
                {
                    mbusValue.Write(streamWriter);                    
                    mvWriteList.Add(mbusValue);
                    //Do not count if customer or authorizationcode. Otherwise we will never send...
                    if (!(mbusValue is MbusValueCustomer || mbusValue is MbusValueAccessCodeOperator))
                    {
                        nItems++;
                    }
                }

                if (_writeMBus.IsBeyondThreshold(streamWriter))
                {                    
                    doWrite = true;                   
                }

                if (doWrite)
                {
                    doWrite = false;                    
                    res = DoWrite(mvWriteList, streamWriter);
                    // After a flush the list holds at most the carried-over value, so nItems
                    // becomes 0 or 1.
                    nItems = mvWriteList.Count;
                    if (res != MbusCondition.DefDataOk)
                    {
                        break;
                    }
                }

                // i advances only when the value was added, so a value held back for its own
                // telegram is tried again after the flush.
                if (addMvToList)
                {
                    ++i;
                }
            }
            if (res == MbusCondition.DefDataOk && mvWriteList.Count > 0) //If no error occured and anything left in the stream, lets send those bytes.
            {
                res = DoWrite(mvWriteList, streamWriter);
            }
            return res;
        }

        /// <summary>
        /// Wraps one value in a list and sends it through WriteItems; a null or invalid value gives
        /// DefDataOk without sending.
        /// </summary>
        public Condition WriteSingleItem(MbusValue mbusValue_)
        {
            if (mbusValue_ == null || mbusValue_ is MbusValueInvalid)
            {
                return MbusCondition.DefDataOk;
            }

            var itemsToWrite = new List<MbusValue>(1)
            {
                mbusValue_
            };
            var res = WriteItems(itemsToWrite);
            return res;
        }
    }
}
