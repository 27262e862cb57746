/*
 * Checks one written item against what was read back and records the outcome on an item and in the
 * shared WorkLists. Verify fetches the written item from WrittenDataMap by id. When the written
 * item is a channel and the original is not, the read item is replaced by the matching item from
 * that channel. The HardwareConfiguration container is accepted without comparison. Otherwise an
 * equal pair gets a Successful write state, and an unequal pair gets an error text, a log entry
 * and an Error write state. Both outcomes go to WorkLists.AddToResult. The fields hold only the
 * current call's items and are overwritten by every Verify call.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;

namespace Taldetec.Plugins.Device.Actions.Verify
{
    public class VerifyWrittenItem
    {
        private readonly WorkLists _workLists;
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(VerifyWrittenItem));

        private DataItem _readItem;
        private DataItem _writtenItem;
        private DataItem _origWrittenItem;
        private EDataItem _eWrittenId;

        public VerifyWrittenItem(WorkLists workLists_)
        {
            _workLists = workLists_;
        }

        public bool Verify(EDataItem eWrittenId_, DataItem readItemMain_, DataItem origWrittenItem_)
        {
            _readItem = readItemMain_;
            // The dictionary indexer throws KeyNotFoundException when the id was not written.
            _writtenItem = _workLists.WrittenDataMap[eWrittenId_];
            _origWrittenItem = origWrittenItem_;
            _eWrittenId = eWrittenId_;

            // Must run before the container test and the comparison, because it may replace both
            // the read item and the item that receives the write state.
            SpecialTreatmentForChannelItems();

            // A container returns true without setting a write state or adding anything to the
            // result.
            if (IsContainer(_readItem))
            {
                return true;
            }

            bool success = true;
            if (ItemsAreEqual(_writtenItem, _readItem))
            {
                ActionItemsAreEqual(_origWrittenItem); 
            }
            else
            {
                ActionItemsAreNotEqual(_origWrittenItem, _writtenItem, _readItem);
                success = false;
            }

            return success;
        }

        private void SpecialTreatmentForChannelItems()
        {
            int channelNo = -1;

            if (HaveToDoChannelStuff(_writtenItem, _origWrittenItem))
            {
                channelNo = GetChannelNo(_writtenItem);

                // A channel number of 0 or less leaves the read item unchanged, and so does a
                // channel item that cannot be fetched.
                if (channelNo > 0)
                {
                    var dataItem = ChannelItemFetcher.FetchItemFromChannel(channelNo, _workLists.ReadDataMap, _eWrittenId);

                    if (dataItem != null)
                    {
                        _readItem = dataItem;
                        // From here on the write state and the result entry go to the fetched
                        // channel item, not to the caller's original item.
                        _origWrittenItem = _readItem;
                    }
                }
            }
        }

        private bool HaveToDoChannelStuff(DataItem writtenItem_, DataItem oriWrittenItem_)
        {
            return writtenItem_ is IDataChannel &&
                   !(oriWrittenItem_ is IDataChannel);
        }

        private int GetChannelNo(DataItem writtenItem_)
        {
            IDataChannel dataChannel = writtenItem_ as IDataChannel;
            // Only reached after HaveToDoChannelStuff has confirmed the channel interface, so the
            // throw applies only to direct misuse.
            if (dataChannel == null) throw new ArgumentNullException("writtenItem_");

            return dataChannel.ChannelNumber;
        }

        private void UpdateItem(UseWriteStateAttribute.EWriteState writeState_, string tooltip_, DataItem oriWrittenItem_)
        {
            WriteStateUpdater.UpdateWriteState(oriWrittenItem_, writeState_, tooltip_);

            // The item is added after its state is set; AddToResult may still skip it when adding
            // is suppressed.
            _workLists.AddToResult(oriWrittenItem_);
        }

        private bool ItemsAreEqual(DataItem writtenItem_, DataItem readItem_)
        {
            // A null written item counts as not equal; the read item must not be null, since
            // CompareTo is called on it.
            return writtenItem_ != null &&
                   readItem_.CompareTo(writtenItem_) == 0;
        }

        private void ActionItemsAreEqual(DataItem oriWrittenItem_)
        {
            OutputSuccessTooltipAndWriteState(oriWrittenItem_);
        }

        private void OutputSuccessTooltipAndWriteState(DataItem oriWrittenItem_)
        {
            string tooltip = "Data written successful";
            UseWriteStateAttribute.EWriteState writeState = UseWriteStateAttribute.EWriteState.Successful;

            UpdateItem(writeState, tooltip, oriWrittenItem_);
        }

        private void ActionItemsAreNotEqual(DataItem oriWrittenItem_, DataItem writtenItem_, DataItem readItem_)
        {
            ProduceError(writtenItem_, readItem_);
            OuputErrorTooltipAndWriteState(oriWrittenItem_);
        }

        private void OuputErrorTooltipAndWriteState(DataItem oriWrittenItem_)
        {
            string tooltip = "Data was not written correctly";
            UseWriteStateAttribute.EWriteState writeState = UseWriteStateAttribute.EWriteState.Error;

            UpdateItem(writeState, tooltip, oriWrittenItem_);
        }

        private void ProduceError(DataItem writtenItem_, DataItem readItem_)
        {
            string errorText = GetErrorText(writtenItem_, readItem_);
            _log.ErrorFormat("ERROR {0}", errorText);

            _workLists.AddVerifyErrorText(errorText);
        }

        private string GetErrorText(DataItem writtenItem_, DataItem readItem_)
        {
            string errorText;
            // A missing written item gets a text of its own, because there is no name or value to
            // print for it.
            if (writtenItem_ != null)
            {
                errorText = GetErrorTextNotEqual(readItem_, writtenItem_);
            }
            else
            {
                errorText = GetErrorTextCannotCompare(readItem_);
            }

            return errorText;
        }

        private string GetErrorTextCannotCompare(DataItem readItem_)
        {
            // The id is printed as its enum name and as uppercase hex of at least four digits, so
            // an id value of 26 appears as 0x001A.
            return string.Format("Read Item Id={0}=0x{1:X04} {2} = {3} can't be compared with null", readItem_.Id.GetEnumName(), readItem_.Id.ToUInt32(), readItem_.Name, readItem_);
        }

        private string GetErrorTextNotEqual(DataItem readItem_, DataItem writtenItem_)
        {
            return string.Format("Read Item Id={0}=0x{1:X04} {2} = {3} not equal expected item {4} = {5}",
                readItem_.Id.GetEnumName(),
                readItem_.Id.ToUInt32(),
                readItem_.Name,
                readItem_,
                writtenItem_.Name,
                writtenItem_);
        }

        private bool IsContainer(DataItem readItem_)
        {
            // Only HardwareConfiguration is treated as a container.
            return readItem_.Id == EDataItem.HardwareConfiguration;
        }
    }
}
