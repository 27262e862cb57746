/*
 * Virtual integer value for the User Data 72 version, passed to MbusValueVirtual; this class adds
 * the name and id.
 */
namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72Version : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
	{ public MbusValueVirtualUd72Version(int version_)
		: base(version_)
		{}

		public override string Name { get { return( "User Data 72 Version*"); } }

		public override MbusConst.EOBJECT_ID Id { get { return( MbusConst.EOBJECT_ID.VirtualUserData72Version); } }
	}
}
