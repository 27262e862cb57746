/*
 * Defines the Application Selection Temp value, a MbusValueAppSelection subtype that differs from
 * the other selection values only in the name and object identifier it reports.
 */
namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
	/// <summary>
	/// Application Selection Temp
	/// </summary>
	public class MbusValueAppSelectionTemp : MbusValueAppSelection
	{
		public MbusValueAppSelectionTemp(int sizeInBytes_, EMemoryBlock dataValue_)
			: base(sizeInBytes_, dataValue_)
		{
		}

		/// <summary>
		/// When no size is given, one byte is used.
		/// </summary>
		public MbusValueAppSelectionTemp(EMemoryBlock dataValue_)
			: this(1, dataValue_)
		{
		}

		public override string Name { get { return "Application Selection Temp"; } }

		public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.ApplicationSelectionTemp; } }
	}
}
