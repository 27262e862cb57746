/*
 * Virtual integer value for the User Data 72 signature, passed to MbusValueVirtual; this class
 * adds the name and id.
 */
namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72Signature : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
	{ public MbusValueVirtualUd72Signature(int signature_)
		: base(signature_)
		{}

		public override string Name { get { return( "User Data 72 Signature*"); } }

		public override MbusConst.EOBJECT_ID Id { get { return( MbusConst.EOBJECT_ID.VirtualUserData72Signature); } }
	}
}
