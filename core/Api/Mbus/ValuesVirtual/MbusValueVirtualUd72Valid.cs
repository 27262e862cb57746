/*
 * Virtual User Data 72 validity flag, held as a bool and reported as 1 or 0.
 */
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Mbus.ValuesVirtual
{
	public class MbusValueVirtualUd72Valid : Taldetec.Api.Mbus.ValuesCommon.MbusValueVirtual
	{ private bool _isValid;

		public MbusValueVirtualUd72Valid(bool isValid_)
		{
			_isValid = isValid_;
		}


    /// <summary>
    /// Null loads false. A bool is taken as is. Other input goes through ToInt64, where any
    /// non-zero number means true (5 gives 1) and a failed conversion means false. The base is then
    /// loaded with 1 or 0.
    /// </summary>
    public override void LoadFrom(object data_)
    {
			if(data_ == null)
			{
				_isValid = false;
			}
			else if (data_ is bool)
			{
				_isValid = (bool)data_;
			}
			else
			{
				long value;
				if (data_.ToInt64(out value))
				{
					_isValid = (value != 0);
				}
				else
				{
					_isValid = false;
				}
			}
			base.LoadFrom(_isValid ? 1 : 0);
    }

    public override string Name { get { return("User Data 72 Valid*"); } }

    public override object DataValue
    {
	    get { return (_isValid ? 1 : 0); }
    }

    public override MbusConst.EOBJECT_ID Id { get { return( MbusConst.EOBJECT_ID.VirtualUserData72Valid); } }
  }
}
