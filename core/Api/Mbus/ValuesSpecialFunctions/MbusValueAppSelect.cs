/*
 * Defines the "Application select" value type, which takes all behaviour from
 * MbusValueAppSelection and supplies only its own display name and object identifier.
 */
namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
	/// <summary>
	/// Application select
	/// </summary>
	public class MbusValueAppSelect : MbusValueAppSelection
	{
		public MbusValueAppSelect(int sizeInBytes_, EMemoryBlock dataValue_)
			: base(sizeInBytes_, dataValue_)
		{
		}

		/// <summary>
		/// Uses a default size of one byte.
		/// </summary>
		public MbusValueAppSelect(EMemoryBlock dataValue_)
			: this(1, dataValue_)
		{
		}

		public override string Name { get { return "Application select"; } }

		public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.ApplicationSelect; } }
	}
}
