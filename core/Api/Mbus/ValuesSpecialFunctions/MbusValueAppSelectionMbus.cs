/*
 * Defines an internal MBus application-selection value that inherits all handling from
 * MbusValueAppSelection and overrides only its display name and object identifier.
 */
namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
	/// <summary>
	/// Application Selection MBus
	/// </summary>
	internal class MbusValueAppSelectionMbus : MbusValueAppSelection
	{
		public MbusValueAppSelectionMbus(int sizeInBytes_, EMemoryBlock dataValue_)
			: base(sizeInBytes_, dataValue_)
		{
		}

		/// <summary>
		/// Calls the sized constructor with a default of one byte.
		/// </summary>
		public MbusValueAppSelectionMbus(EMemoryBlock dataValue_)
			: this(1, dataValue_)
		{
		}

		public override string Name { get { return "Application Selection MBus"; } }

		public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.ApplicationSelectionMbus; } }
	}
}
