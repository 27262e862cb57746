/*
 * Virtual integer value for the User Data 72 access number, passed to MbusValueVirtual; this class
 * adds only the name and id.
 */
namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72AccessNumber : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
	{ public MbusValueVirtualUd72AccessNumber(int accessNumber_)
		: base(accessNumber_)
		{}

		public override string Name { get { return( "User Data 72 AccessNumber*"); } }

		public override MbusConst.EOBJECT_ID Id { get { return( MbusConst.EOBJECT_ID.VirtualUserData72AccessNumber); } }
	}
}
