/*
 * Bundles an asynchronous M-Bus protocol connection with a values map so both travel as one
 * object. The typed constructor stores its arguments directly. The command-based and object-based
 * constructors go through Initialize, which accepts null for either argument but rejects an object
 * of the wrong type.
 */
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Mbus;
using Taldetec.Protocol.Mbus;
using System;

namespace Taldetec.Plugins.Device
{
  public class DeviceSessionForwardData
  {
    public MbusProtocolAsync Connection { get; private set; }
    public MbusValuesMap MbusValuesUserData72 { get; private set; }
    public DeviceSessionForwardData(MbusProtocolAsync connection_, MbusValuesMap mbusValuesUserData72_)
    {
      Connection = connection_;
      MbusValuesUserData72 = mbusValuesUserData72_;
    }
    public DeviceSessionForwardData(DeviceCommandForwardData cmdForwardData_)
    {
      // A null command gives an instance with both properties null rather than an exception.
      if (cmdForwardData_ == null)
      {
        Initialize(null, null);
      }
      else
      {
        Initialize(cmdForwardData_.Connection, cmdForwardData_.MbusValuesUserData72);
      }
    }
    public DeviceSessionForwardData(Object objConnection_, Object objMbusValuesUserData72_)
    {
      Initialize(objConnection_, objMbusValuesUserData72_);
    }
    private void Initialize(Object objConnection_, Object objMbusValuesUserData72_)
    {
      Connection = objConnection_ as MbusProtocolAsync;
      MbusValuesUserData72 = objMbusValuesUserData72_ as MbusValuesMap;

      // The as casts turn a wrong type into null, so comparing with the raw argument tells a real
      // null, which is kept, from a mismatch, which throws; the connection is checked first.
      if (objConnection_ != null && Connection == null)
      {
        string strThrow = "Argument '{0}' must be of type '{1}'";
        strThrow = string.Format(strThrow, "objConnection_", typeof(MbusProtocolAsync).FullName);
        throw new ArgumentException(strThrow, "objConnection_");
      }
      if (objMbusValuesUserData72_ != null && MbusValuesUserData72 == null)
      {
        string strThrow = "Argument '{0}' must be of type '{1}'";
        strThrow = string.Format(strThrow, "objMbusValuesUserData72_", typeof(MbusValuesMap).FullName);
        throw new ArgumentException(strThrow, "objMbusValuesUserData72_");
      }
    }
  }
}
