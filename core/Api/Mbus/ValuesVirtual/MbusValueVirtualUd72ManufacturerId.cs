/*
 * Virtual string value for the User Data 72 manufacturer id, kept in text form. SetDataValue
 * accepts another such value, any MbusValue, a string, or anything convertible to a 16-bit number.
 * Strings are checked with Convertor.ToManufacturerId. Numbers are turned into text with
 * Convertor.ToManufacturerIdStr. An ArgumentException from either, or an empty result, leaves an
 * empty string and marks the value invalid.
 */
using System;
using Taldetec.Api.Extensions;
using Taldetec.Api.Data;

namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72ManufacturerId : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
	{ private string _manufacturerIdStr;
		
		public MbusValueVirtualUd72ManufacturerId(string manufacturerIdStr_)
		{
			SetDataValue(manufacturerIdStr_);
		}

		public MbusValueVirtualUd72ManufacturerId(ushort manufacturerId_)
		{
			SetDataValue(manufacturerId_);
		}
		
		
		protected bool SetDataValue(object data_)
		{
			if(data_ == null)
			{
				ManufacturerIdStr = string.Empty;
				SetValid(false);
				return (false);
			}
			
			MbusValueVirtualUd72ManufacturerId mvVum = data_ as MbusValueVirtualUd72ManufacturerId;
			MbusValue mVal = data_ as MbusValue;
			if(mvVum != null)
			{
				data_ = mvVum.ManufacturerIdStr;
			}
			else if(mVal != null)
			{
				data_ = mVal.DataValue;
			}
			bool success = false;
			string manIdStr = data_ as string;
			if(manIdStr != null)
			{
				try
				{
					// The converted number is discarded: the call only checks that the string
					// converts, and the string itself is what gets stored.
					Convertor.ToManufacturerId(manIdStr);
					success = true;
				}
				catch(ArgumentException)
				{ }
			}
			else
			{
				ushort manId;
				// Reached for any non-string content, including an MbusValue's DataValue that is
				// not a string.
				if(data_.ToUInt16(out manId, true))
				{
					try
					{
						manIdStr = Convertor.ToManufacturerIdStr(manId);
						success = true;
					}
					catch(ArgumentException)
					{ }
				}
			}
			if(success && !string.IsNullOrEmpty(manIdStr))
			{
				_manufacturerIdStr = manIdStr;
			}
			else
			{
				success = false;
				_manufacturerIdStr = string.Empty;
				SetValid(false);
			}
			return(success);
		}
		
    public override void LoadFrom(object data_)
    {
	    SetDataValue(data_);
    }

		
		
		public override string Name
		{
			get { return( "User Data 72 ManufacturerId*");	}
		}
		
		public override MbusValue.EValueType ValueType { get { return( MbusValue.EValueType.String); } }
		
		public override MbusConst.EOBJECT_ID Id { get{return MbusConst.EOBJECT_ID.VirtualUserData72ManufacturerId;} }
		
		public override object DataValue
		{
			get { return(ManufacturerIdStr); }
		}

		/// <summary>
		/// Never returns null: both the getter and the setter turn null into an empty string.
		/// </summary>
		protected string ManufacturerIdStr
		{
			get { return _manufacturerIdStr ?? string.Empty; }
			private set { _manufacturerIdStr = value ?? string.Empty; }
		}
		
    public override string ToString()
    {
	    return(ToExString());
    }
		
		public override string ToExString()
		{
			return(_manufacturerIdStr);
		}
		
	} // End of class MbusValueVirtualUd72ManufacturerId
}
