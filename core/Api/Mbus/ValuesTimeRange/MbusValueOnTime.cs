/*
 * Read-only time-range value for OnTime; the base class stores the integer, picks the unit and
 * rejects Write.
 */
namespace Taldetec.Api.Mbus.ValuesTimeRange
{
	public class MbusValueOnTime : MbusValueTimeRangeBase
	{
		public MbusValueOnTime(int sizeInBytes_, int dataValue_)
		: base(sizeInBytes_, dataValue_)
		{ }

		public override string Name { get { return( "OnTime"); } }

		public override MbusConst.EOBJECT_ID Id
		{
			get{return MbusConst.EOBJECT_ID.OnTime;}
		}
	}
} // End of namespace
