/*
 * Virtual integer value holding a User Data 52 readout selection byte, which is also reported as
 * its DataValue.
 */
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus.ValuesCommon;


namespace Taldetec.Api.Mbus.ValuesVirtual
{
  public class MbusValueVirtualUd52ReadoutSelection : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
  { public byte Selection { get; private set; }

		public MbusValueVirtualUd52ReadoutSelection(byte selection_)
		{
			Selection = selection_;
		}


    /// <summary>
    /// Null loads 0 and counts as failure. Otherwise Selection takes whatever ToByte gives. The
    /// base load comes first, so a later SetValid(false) on failure is the last word on validity.
    /// </summary>
    public override void LoadFrom(object data_)
    {
			bool success = true;
			if(data_ == null)
			{
				success = false;
				Selection = 0;
			}
			else
			{
				byte selection;
				success = data_.ToByte(out selection, true);
				Selection = selection;
			}
			base.LoadFrom((int)Selection);
			if(!success)
			{
				SetValid(false);
			}
    }

    public override string Name { get { return("User Data 52 Readout selection*"); } }

    public override MbusValue.EValueType ValueType { get { return(MbusValue.EValueType.Integer); } }

    public override object DataValue
    {
	    get { return (Selection); }
    }

    public override MbusConst.EOBJECT_ID Id { get { return( MbusConst.EOBJECT_ID.VirtualUserData52ReadoutSelection); } }
  }
}
