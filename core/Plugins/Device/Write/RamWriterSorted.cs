/*
 * Writes the device memory blocks behind a batch of M-Bus values to RAM, skipping blocks already
 * written in the current session. Prepare takes the modified blocks from DeviceMemory and empties
 * the written list. WriteItems then maps each value's memory name to an allocator start address,
 * picks the modified block starting there, drops repeats and blocks covered by earlier writes, and
 * hands the rest to IWriteRam. Only a DefDataOk answer records the blocks and clears the modified
 * state, so the written list grows across calls until the next Prepare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;



namespace Taldetec.Plugins.Device.Write
{
    public class RamWriterSorted : WriterBase
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (RamWriterSorted));
        private IWriteRam _writeRam;

        /// <summary>
        /// Modified blocks taken in Prepare; FindMemBlockByStartAddress searches them, so Prepare
        /// must run before any write.
        /// </summary>
        private List<MemoryBlock> _memBlocks;

    
        public DeviceMemory DeviceMemory { get; set; }
        /// <summary>
        /// Blocks sent successfully since the last Prepare, checked by IsAlreadyWritten; 100 is
        /// only the initial capacity.
        /// </summary>
        protected List<MemoryBlock> WrittenMemoryBlocks { get; set; }

        public RamWriterSorted(DeviceMemory deviceMemory_, IWriteRam writeRam_)
        {
            DeviceMemory = deviceMemory_;
            _writeRam = writeRam_;
            WrittenMemoryBlocks = new List<MemoryBlock>(100);
        }

        public void Prepare()
        {
            // Clearing the written list starts a new session, so blocks written earlier can be
            // sent again.
            DeviceMemory.GetModified(ref _memBlocks);
            WrittenMemoryBlocks.Clear();
        }

        public Condition WriteItems(List<MbusValue> itemsToWrite_)
        {
            var memBlocksToWrite = GetMemBlocksToWrite(itemsToWrite_);
            memBlocksToWrite = RemoveDoubles(memBlocksToWrite);
            memBlocksToWrite = RemoveBlocksAlreadyWritten(memBlocksToWrite);

            DebugDumpToWrite(itemsToWrite_, memBlocksToWrite);

            // Any answer other than DefDataOk returns before anything is recorded, so these blocks
            // are not marked as written and the modified state is kept for another attempt.
            Condition answer = _writeRam.WriteRam(memBlocksToWrite);
            if (answer != MbusCondition.DefDataOk)
                return answer;

            WrittenMemoryBlocks.AddRange(memBlocksToWrite);
            DeviceMemory.ClearModified();

            return answer;
        }

        //Removes duplicates that can arise in situation when multiple data items use the same memory space.
        private List<MemoryBlock> RemoveDoubles(List<MemoryBlock> memBlocks_)
        {
            IEnumerable<MemoryBlock> memBlocksDistinct = memBlocks_.Distinct();
            return memBlocksDistinct.ToList();
        }

        private List<MemoryBlock> RemoveBlocksAlreadyWritten(List<MemoryBlock> memBlocksToWrite_)
        {
            var memBlocksIenu = memBlocksToWrite_.Where(blk => !IsAlreadyWritten(blk));
            return memBlocksIenu.ToList();
        }

        //Searches adequate memory blocks in modified memory blocks. Memory blocks are found only by start address.
        private List<MemoryBlock> GetMemBlocksToWrite(List<MbusValue> itemsToWrite_)
        {
            var memBlocks = new List<MemoryBlock>(itemsToWrite_.Count);

            foreach (MbusValue mbus in itemsToWrite_)
            {
                string memName = mbus.MemName;
                if (string.IsNullOrEmpty(memName))
                {
                    continue;
                }

                MemoryAllocatorDescription allocator = DeviceMemory.GetAllocatorDescription(memName);
                if (allocator == null)
                {
                    continue;
                }

                // A value adds nothing when its memory name is empty, it has no allocator, or no
                // modified block starts at the allocator's address, so an unchanged item causes no
                // write.
                MemoryBlock memBlock = FindMemBlockByStartAddress(allocator.StartAddress);
                if (memBlock != null)
                {
                    memBlocks.Add(memBlock);
                }
            }

            return memBlocks;
        }

        private MemoryBlock FindMemBlockByStartAddress(int startAddress_)
        {
            // Takes the first modified block with exactly this start address, or null when none
            // starts there.
            MemoryBlock memBlock = _memBlocks.FirstOrDefault(memBlock_ => memBlock_.StartAddress == startAddress_);
            return memBlock;
        }

        public Condition WriteSingleItem(MbusValue mbusValue_)
        {
            List<MbusValue> singleItemList = CreateListWithOneItem(mbusValue_);
            Condition condition = WriteItems(singleItemList);
            return condition;
        }

        private List<MbusValue> CreateListWithOneItem(MbusValue mbusValue_)
        {
            var singleItemList = new List<MbusValue>(1);
            singleItemList.Add(mbusValue_);
            return singleItemList;
        }

        protected bool IsAlreadyWritten(MemoryBlock memBlock_)
        {
            // A block counts as written when an earlier block has the same start and at least its
            // length; after writing 0x100 with length 8, a block at 0x100 with length 4 is skipped
            // but one with length 16 is written again.
            IEnumerable<MemoryBlock> memBlocksIenu = WrittenMemoryBlocks.Where(blk => blk.StartAddress == memBlock_.StartAddress && memBlock_.Length <= blk.Length);
            return memBlocksIenu.Any();
        }

        private void DebugDumpToWrite(List<MbusValue> itemsToWrite_, List<MemoryBlock> memBlocksToWrite_)
        {
            if (!_log.IsDebugEnabled)
            {
                return;
            }

            string str = string.Format("----- RAM items to write ({0}) ", itemsToWrite_.Count);
            str = str.Expand(45, '-');
            _log.Debug(str);

            foreach (MbusValue mbus in itemsToWrite_)
            {
                _log.DebugFormat("  {0}", mbus.MemName);
            }

            str = string.Format("----- Memory blocks ({0}) ", memBlocksToWrite_.Count);
            str = str.Expand(45, '-');
            _log.Debug(str);
          
            foreach (MemoryBlock memBlock in memBlocksToWrite_)
            {
                // Start and length are both printed in hex, so a block at 0x100 with length 16
                // shows as 100-10.
                _log.DebugFormat("  {0:X}-{1:X}", memBlock.StartAddress, memBlock.Length);
            }

            str = string.Empty.Expand(45, '-');
            _log.Debug(str);
        }
    }
}
