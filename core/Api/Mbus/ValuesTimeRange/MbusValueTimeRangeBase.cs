using System;
using System.Collections.Generic;

namespace Taldetec.Api.Mbus.ValuesTimeRange
{
	/// <summary>
	/// Read-only time range: the value is fixed at construction, and listing and writing throw
	/// NotSupportedException.
	/// </summary>
	public abstract class MbusValueTimeRangeBase : MbusValue
	{
		/// <summary>
		/// Creates a time range **fix data** object.
		/// If the value changes during state transitions see alos MbusValueIntegerTimeRange.
		/// </summary>
		/// <param name="sizeInBytes_"></param>
		/// <param name="dataValue_"></param>
		protected MbusValueTimeRangeBase(int sizeInBytes_, int dataValue_)
		: base(sizeInBytes_)
		{ _dataValue         = dataValue_;
		}

		public override IEnumerable<MbusValue> GetList()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Always power index 0, so no scaling is applied to the value.
		/// </summary>
		protected override int ValuePowerIndex(bool useAdditionalMutiplier_)
		{
			return (0);
		}

		/// <summary>
		/// Writing is not supported.
		/// </summary>
		/// <param name="streamWriter_"></param>
		public override long Write(MbusStreamWriter streamWriter_)
		{
			throw new NotSupportedException();
		}

		public override EValueType ValueType { get { return (EValueType.Integer); } }
		public override string MeasureUnit
		{
			get
			{
				string mu = "range field error";
				// Codes 0 to 3 map to seconds, minutes, hours and days. Any other code yields the
				// error text instead of throwing.
				switch(MultiplierCode)
				{
				case 0: mu = "s"; break;
				case 1: mu = "m"; break;
				case 2: mu = "h"; break;
				case 3: mu = "d"; break;
				}
				return (mu);
			}
		}

		public override string MeasureUnitLong
		{
			get
			{
				string mu = "range field error";
				switch(MultiplierCode)
				{
				case 0: mu = "Seconds"; break;
				case 1: mu = "Minutes"; break;
				case 2: mu = "Hours";   break;
				case 3: mu = "Days";    break;
				}
				return (mu);
			}
		}

		public override object DataValue
		{
			get { return (_dataValue); }
			// The setter discards assignments, so the constructed value stays unchanged.
			protected set{}
		}

		private readonly int _dataValue;


		public override bool IsDataContainer
		{
			get { return (false); }
		}

    public override string ToString()
    {
	    return(ToExString());
    }



		public override string ToExString()
		{
			return (string.Format("{0}", _dataValue));
		}
		
	} // End of MbusValueTimeRangeBase
} // End of namespace
