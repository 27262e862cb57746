/*
 * Virtual value for the User Data 72 identification number, stored through the base as an unsigned
 * 32-bit integer. The copy constructors and LoadFrom use SetDataValue, which unwraps an MbusValue
 * and takes over its validity. It then converts the content to a 4-byte unsigned number.
 */
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72Ident : MbusValueVirtual
	{
		private MbusValueVirtualUd72Ident()
		: this(0u) // default constructor
		{ }
		
		public MbusValueVirtualUd72Ident(int ident_)
		: this( (uint)ident_ )
		{ }
		
		public MbusValueVirtualUd72Ident(uint ident_)
		: base(ident_)
		{ }
		
		public MbusValueVirtualUd72Ident(MbusValueVirtualUd72Ident mvIdentOther_)
		: this() // default constructor init
		{
			if(mvIdentOther_ == null)
			{ }
			else
			{ SetDataValue(mvIdentOther_); }
		}

		public MbusValueVirtualUd72Ident(MbusValueInteger mvIntOther_)
		{
			if(mvIntOther_ == null)
			{ }
			else
			{ SetDataValue(mvIntOther_); }
		}

		
		/// <summary>
		/// Null input, or input that cannot be converted, stores 0 and marks the value invalid. The
		/// result is true only when the conversion and the base store both succeed.
		/// </summary>
		protected bool SetDataValue(object data_)
		{
			MbusValue mVal = data_ as MbusValue;
			if(mVal != null)
			{
				data_ = mVal.DataValue;
				SetValid(mVal.Valid);
			}
			uint? ident = null;
			if(data_ != null)
			{
				ident = MbusValueInteger.GetUInt32DataValue(data_, 4/*sizeInBytes*/);
			}
			bool retVal = ident.HasValue;
			if(retVal)
				retVal =    base.SetDataValue(ident.Value);
			else
			{
				base.SetDataValue(0u);
				SetValid(false);
			}
			return (retVal);
		}
		
    public override void LoadFrom(object data_)
    {
	    SetDataValue(data_);
    }


		
		
		public override string Name
		{
			get { return( "User Data 72 Ident*");	}
		}
		
		public override object DataValue
		{
			get
			{
			  int? value = Int32Value;
				if(value.HasValue)
				{
				  return(value.Value);
				}
				return (0);
			}
		}
		
		
		public override MbusConst.EOBJECT_ID Id
		{
			get{return MbusConst.EOBJECT_ID.VirtualUserData72Ident;}
		}
		
	} // End of class MbusValueVirtualUd72Ident
} // End of namespace
