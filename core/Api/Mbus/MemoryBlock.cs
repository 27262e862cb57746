/*
 * Shadows device memory as byte arrays that are addressed by absolute address. A MemoryBlock
 * covers the range from its start up to, but not including, start plus length, and it range-checks
 * every read and write. Each accepted write is recorded as a small MemoryBlock copy, keyed by the
 * write address. MemoryBlockList gathers and clears these records across blocks. MemoryBlockMap
 * stores a block under every address it covers, so a lookup by any contained address reaches the
 * owning block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Taldetec.Api.Tools;
using Taldetec.Api.Logging;


namespace Taldetec.Api.Mbus
{
	
	public class MemoryBlock : IComparable<MemoryBlock>
  { private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MemoryBlock));

		private readonly int  _startAddress;
		private readonly byte _memBlockLen;
		private readonly byte[] _memBlock;
		
		/// <summary>
		/// Writes recorded by SetBlock, keyed by their start address. A second write at the same
		/// address replaces the first even if the lengths differ. Overlapping writes at different
		/// addresses are all kept until ClearModified.
		/// </summary>
		private Dictionary<int, MemoryBlock> _modifiedBlocks = new Dictionary<int, MemoryBlock>();
		
		
		/// <summary>
		/// The array is kept as the backing store, not copied, and MemBlock returns the same array.
		/// It may be longer than length_, but only the first length_ bytes are addressable.
		/// </summary>
		public MemoryBlock(int startAddress_, byte length_, byte[] memBlock_)
		{
			_startAddress = startAddress_;
			_memBlock     = memBlock_;
			
			_memBlockLen = length_;
			if(memBlock_ == null || memBlock_.Length < length_)
			{
				throw (new AccessViolationException());
			}
    }
		
		public IEnumerable<MemoryBlock> ModifiedItems
		{
			get
			{
				foreach(var kvp in _modifiedBlocks)
				{
					yield return kvp.Value;
				}
			}
		}
		
		
		public byte[] MemBlock { get { return (_memBlock); } }
		
		public IEnumerable<int> AllAddresses
		{ get
		  { for(int i=0; i<_memBlockLen; i++) { int addr = _startAddress + i; yield return (addr); }
		  }
		}
		
		public byte Length { get { return _memBlockLen; } }
		public int StartAddress { get { return _startAddress; } }

		
		
		/// <summary>
		/// Returns a new array, or null with an error log if the range is not wholly inside the
		/// block. Example: start 0x0100, length 16, read 0x0104 for 4 copies backing bytes 4 to 7.
		/// </summary>
		public byte[] GetBlock(int readAddress_, byte readLength_)
		{
			// Reads a block of bytes from the shadowed memory block.
			byte[] buffer = null;
			if((readAddress_ >= _startAddress) && ((readAddress_ + readLength_) <= (_startAddress + _memBlockLen)))
			{
				buffer = new byte[readLength_];
				for(int i=0; i < readLength_; i++)
				{
					int readOffs = readAddress_ - _startAddress;
					if(readOffs < 0)
					{
						continue;
					}
					buffer[i] = _memBlock[readOffs + i];
				}
			}
			else
			{
				_log.ErrorFormat("### Not in block: addr=0x{0:X04}, start=0x{1:X04}, #{2}", readAddress_, _startAddress, readLength_);
			}
			return(buffer);
		}
		
		public void SetBlock(byte[] buffer_, int writeAddress_)
		{
			if(buffer_ == null)
			{
				throw (new ArgumentNullException("buffer_"));
			}
			// Writes a block of bytes to the shadowed memory block.
			if((writeAddress_ >= _startAddress) && ((writeAddress_ + buffer_.Length) <= (_startAddress + _memBlockLen)))
			{
				// A separate copy, so the recorded write keeps its content if buffer_ or the
				// backing array changes later.
				byte[] shadow = new byte[buffer_.Length];
				for(int i=0; i < buffer_.Length; i++)
				{
					int writeOffs = writeAddress_ - _startAddress;
					if(writeOffs < 0)
					{
						continue;
					}
					_memBlock[writeOffs + i] = buffer_[i];
					shadow[i] = buffer_[i];
				}
				if(buffer_.Length <= byte.MaxValue)
				{
					byte modLen = (byte)buffer_.Length;
					MemoryBlock modMemBlock = new MemoryBlock(writeAddress_, modLen, shadow);
					_modifiedBlocks[modMemBlock.StartAddress] = modMemBlock;
				}
				else
				{
					_log.ErrorFormat("start=0x{0:X04}, wr=0x{1:X04}; (buf=0x{2:X04} > max=0x{3:X02}), mem=0x{4:X02}", _startAddress, writeAddress_, buffer_.Length, byte.MaxValue, _memBlockLen);
				}
			}
			else
			{
				_log.ErrorFormat("start=0x{0:X4}, wr=0x{1:X4}; buf=0x{2:X4}, mem=0x{3:X2}", _startAddress, writeAddress_, buffer_.Length, _memBlockLen);
			}
		} // End of SetBlock
		
		/// <summary>
		/// Returns 0 both for a stored zero and for an address outside the block.
		/// </summary>
		public byte GetByte(int readAddress_)
		{
			byte value = 0;
			if((readAddress_ >= _startAddress) && (readAddress_ < (_startAddress + _memBlockLen)))
			{
				value = _memBlock[readAddress_ - _startAddress];
			}
			return(value);
		}
		
		/// <summary>
		/// Little-endian from the first two backing bytes: 0x34, 0x12 gives 0x1234.
		/// </summary>
		public ushort GetUInt16()
		{
			int value = 0;
			value = ((((int)_memBlock[0]) << 0) | (((int)_memBlock[1]) << 8)) & 0xFFFF;
			return( (ushort)value );
		}
		
		/// <summary>
		/// BitConverter reads the first four backing bytes in the machine's byte order.
		/// </summary>
		public int GetInt32()
		{
			int value = BitConverter.ToInt32(_memBlock, 0);
			return(value);
		}
		
		public void ClearModified()
		{
			_modifiedBlocks.Clear();			
		}
		
		public override string ToString()
		{
			// The end address shown is exclusive: start 0x0100 with length 0x10 prints
			// 0x0100-0x0110.
			string myStr = String.Format("0x{0:X04}-0x{1:X04} (0x{2:X02}={2:D3}): [{3}]", _startAddress, _startAddress + _memBlockLen, _memBlockLen, Utils.ByteArray2HexStr(_memBlock, (int)_memBlockLen));
			return(myStr);
		}
		
		// Needed to order List<MemoryBlock> (sort in descending order):
		public int CompareTo(MemoryBlock memBlock_)
		{
			if(memBlock_ == null)
			{
				return(1); // this value is greater than memBlock_.
			}
			if(this == memBlock_)
			{
				return(0);
			}
			
			// Negated so that higher start addresses sort first. Distinct blocks with equal starts
			// compare as 0.
			int r = -(StartAddress.CompareTo(memBlock_.StartAddress)); // descending
			return(r);
		}
		
  } // End of class MemoryBlock
	

	
	
	public class MemoryBlockList : List<MemoryBlock>
	{
		public void ClearModified()
		{
			foreach(var mb in this)
			{
				mb.ClearModified();
			}
		}
		
		public IEnumerable<MemoryBlock> GetModified()
		{
			// Deferred query: the records are read only when enumerated, so a ClearModified that
			// runs before enumeration leaves the result empty.
			IEnumerable<MemoryBlock> modMemBlocks = this.SelectMany(mb_ => mb_.ModifiedItems);
			return(modMemBlocks);
		}
		
		
		/// <summary>
		/// Searches only the recorded writes, not the blocks themselves, and returns the first
		/// match in list order, or null.
		/// </summary>
		public MemoryBlock GetMemoryBlockByStartAddress(int startAddr_)
		{
			foreach(var mem in this)
			{
				var modifiedBlocks = mem.ModifiedItems;
				foreach(var mod in modifiedBlocks)
				{
					if(mod.StartAddress == startAddr_)
					{
						return(mod);
					}
				}
			}
			return(null);
		}
		
		public override string ToString()
		{
			System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
			strBuilder.AppendLine($"#{Count}");
			foreach(var mem in this)
			{
				strBuilder.AppendLine(mem.ToString());
			}
			string myStr = strBuilder.ToString();
			return(myStr);
		}
		
	} // End of class MemoryBlockList
	
	
	
	

	
	
	
	public class MemoryBlockMap : Dictionary<int, MemoryBlock>
	{ private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MemoryBlockMap));
		
		
		/// <summary>
		/// The address may be any address inside a mapped block, since Add maps them all. On an
		/// empty map this returns null without logging.
		/// </summary>
		public byte[] Read(int readAddress_, byte readLength_)
		{
			if(Count > 0)
		  { if(ContainsKey(readAddress_))
			  { MemoryBlock memBlock = this[readAddress_];
			    return(memBlock.GetBlock(readAddress_, readLength_));
			  }
			  else
			  {
			    _log.ErrorFormat("### Not in map: addr=0x{0:X04}, len=0x{1:X02}", readAddress_, readLength_);
			  }
		  }
			return (null);
		} // End of Read

		/// <summary>
		/// True means only that the address was mapped. If the write does not fit the block, the
		/// block logs it and this still returns true.
		/// </summary>
		public bool SetBlock(byte[] buffer_, int writeAddress_)
		{
			if(ContainsKey(writeAddress_))
			{ MemoryBlock memBlock = this[writeAddress_];
			  memBlock.SetBlock(buffer_, writeAddress_);
			  return(true);
			}
			else
			{
			  _log.ErrorFormat("### Not in map: addr=0x{0:X04}, len=0x{1:X02}", writeAddress_, buffer_.Length);
			  return(false);
			}
		}
		
		
		/// <summary>
		/// Uses indexer assignment, so a later block takes over shared addresses instead of
		/// throwing, and Count counts addresses. Example: start 0x10, length 3 adds 0x10, 0x11 and
		/// 0x12.
		/// </summary>
		public void Add(MemoryBlock block_)
		{
			foreach(var addr in block_.AllAddresses)
			{
				this[addr] = block_;
			}
		}

		
		public string Print()
		{
			var strBuilder = new System.Text.StringBuilder();
			
			strBuilder.AppendLine($"#{Count}");
			foreach(var kvp in this)
			{
				strBuilder.AppendLine($"[0x{kvp.Key:X4}, {kvp.Value}]");
			}
			string myStr = strBuilder.ToString();
			return(myStr);
		}
		
		public override string ToString()
		{
			return (string.Format("#{0}", Count));
		}
		
	} // End of class MemoryBlockMap
	
	
} // End of namespace
