/*
 * Base for integer values holding an EMemoryBlock selection that are allowed to appear more than
 * once in lists. Write emits an M-Bus record whose data is always a 16-bit integer. It records the
 * byte count written as the new size. ToString converts the stored integer back into an
 * EMemoryBlock name.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;


namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
	/// <summary>
	/// This value can be found in ReadoutSelection
	/// </summary>
	public abstract class MbusValueAppSelection : MbusValueInteger
	{
		private const EDataFieldType DATA_TYPE = EDataFieldType.Integer16;

		protected MbusValueAppSelection(int sizeInBytes_, EMemoryBlock dataValue_)
		: base(sizeInBytes_, dataValue_.ToInt32(true, 0), (EDataFieldType)0)
		{
			DuplicatesInListsAllowed = true;
		}

		protected MbusValueAppSelection(EMemoryBlock dataValue_)
		: this(1, dataValue_)
		{}
		
		
		public override IEnumerable<MbusValue> GetList()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// A null writer throws before anything is written. The blocks go out in M-Bus record
		/// order: data information block, then value information block, then the data. The result
		/// is the difference in stream position, which is also stored in SizeInBytes.
		/// </summary>
		public override long Write(MbusStreamWriter streamWriter_)
		{
			if(streamWriter_ == null)
			{
				throw (new ArgumentNullException("streamWriter_"));
			}
			long streamPos = streamWriter_.Position;
			
			MbusRawDataW mrRdw = new MbusRawDataW(EDataFieldType.Integer16, MbusValue.EValueType.Integer);
			mrRdw.Value = DataValue;

			MbusDataInformationBlock dib = new MbusDataInformationBlock(DATA_TYPE, 
			                                                            MbusDataInformationBlock.EFunctionField.InstanteneousValue, 0);
		  MbusValueInformationBlock vib = new MbusValueInformationBlock((MbusValueInformationField.EVifType)0 /*vifType*/, 0x7A /*vifExt*/);
			dib.Write(streamWriter_);
			vib.Write(streamWriter_);
			mrRdw.Write(streamWriter_);

			long streamPos1 = streamWriter_.Position;
			SizeInBytes = (byte)(streamPos1 - streamPos);
			return(streamPos1 - streamPos);
		}

    public override string MeasureUnit { get { return(""); } }

    public override string MeasureUnitLong { get { return(""); } }

    public override string ToExString()
    {
	    return (ToString());
    }

    public override string ToString()
    {
	    // The (int) cast needs DataValue to hold a boxed int. The value is then narrowed to 16
	    // bits before it is shown as an EMemoryBlock name.
	    return (((EMemoryBlock)(ushort)(int)DataValue).ToString());
    }
  }
}
