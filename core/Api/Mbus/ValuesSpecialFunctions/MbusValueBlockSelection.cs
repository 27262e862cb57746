/*
 * Defines a block-selection value built on MbusValueAppSelection; the size and memory block go
 * straight to the base, and this class only reports its name and identifier.
 */
namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
	/// <summary>
	/// Block Selection MBus
	/// </summary>
	public class MbusValueBlockSelection : MbusValueAppSelection
	{
		public MbusValueBlockSelection(int sizeInBytes_, EMemoryBlock dataValue_)
			: base(sizeInBytes_, dataValue_)
		{
		}

		/// <summary>
		/// The single-argument form assumes a one-byte value.
		/// </summary>
		public MbusValueBlockSelection(EMemoryBlock dataValue_)
			: this(1, dataValue_)
		{
		}

		public override string Name { get { return "Block Selection MBus"; } }

		public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.BlockSelectionMBus; } }
	}
}
