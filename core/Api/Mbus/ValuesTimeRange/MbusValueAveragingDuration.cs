/*
 * Read-only time-range value for AveragingDuration; the base class stores the integer, picks the
 * unit and rejects Write.
 */
namespace Taldetec.Api.Mbus.ValuesTimeRange
{
	public class MbusValueAveragingDuration : MbusValueTimeRangeBase
	{
		public MbusValueAveragingDuration(int sizeInBytes_, int dataValue_)
		: base(sizeInBytes_, dataValue_)
		{ }

		public override string Name { get { return( "AveragingDuration"); } }
		
		public override MbusConst.EOBJECT_ID Id
		{
			get{return MbusConst.EOBJECT_ID.AveragingDuration;}
		}
	}
} // End of namespace
