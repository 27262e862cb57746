/*
 * Read-only time-range value for ActuallyDuration; the base class stores the integer, picks the
 * unit and rejects Write.
 */
namespace Taldetec.Api.Mbus.ValuesTimeRange
{
	public class MbusValueActuallyDuration : MbusValueTimeRangeBase
	{
		public MbusValueActuallyDuration(int sizeInBytes_, int dataValue_)
		: base(sizeInBytes_, dataValue_)
		{ }

		public override string Name { get { return( "ActuallyDuration"); } }

		public override MbusConst.EOBJECT_ID Id
		{
			get { return(MbusConst.EOBJECT_ID.ActuallyDuration); }
		}
	}
} // End of namespace
