/*
 * Virtual integer value for the User Data 72 status, passed to MbusValueVirtual; this class adds
 * the name and id.
 */
namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72Status : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
	{ public MbusValueVirtualUd72Status(int status_)
		: base(status_)
		{}

		public override string Name { get { return( "User Data 72 Status*"); } }

		public override MbusConst.EOBJECT_ID Id { get { return( MbusConst.EOBJECT_ID.VirtualUserData72Status); } }
	}
}
