/*
 * Virtual integer value for the User Data 72 device type, passed to MbusValueVirtual; this class
 * adds the name and id.
 */
namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72DeviceType : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
	{ public MbusValueVirtualUd72DeviceType(int deviceType_)
		: base(deviceType_)
		{}

		public override string Name { get { return( "User Data 72 DeviceType*"); } }

		public override MbusConst.EOBJECT_ID Id { get { return( MbusConst.EOBJECT_ID.VirtualUserData72DeviceType); } }
	}
}
