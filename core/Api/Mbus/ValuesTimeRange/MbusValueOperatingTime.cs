/*
 * Read-only time-range value for OperatingTime; the base class stores the integer, picks the unit
 * and rejects Write.
 */
namespace Taldetec.Api.Mbus.ValuesTimeRange
{
	public class MbusValueOperatingTime : MbusValueTimeRangeBase
	{
		public MbusValueOperatingTime(int sizeInBytes_, int dataValue_)
		: base(sizeInBytes_, dataValue_)
		{ }

		public override string Name { get { return( "OperatingTime"); } }
		
		public override MbusConst.EOBJECT_ID Id
		{
			get{return MbusConst.EOBJECT_ID.OperatingTime;}
		}
	}
} // End of namespace
