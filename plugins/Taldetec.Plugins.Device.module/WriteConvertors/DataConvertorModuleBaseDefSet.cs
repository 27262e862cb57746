/*
 * Common base for the heat and water default-set convertors: it forwards memory, values map and
 * credentials to DataConvertorModuleWriteBase with null as the third argument, and reports the
 * inherited IsOmsDev flag through IRadioOMS.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Transformers;

namespace Taldetec.Plugins.Device.module.WriteConvertors
{
  internal abstract class DataConvertorModuleBaseDefSet : DataConvertorModuleWriteBase, IRadioOMS
  {
    public DataConvertorModuleBaseDefSet(DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_)
      : base(devMem_, valuesMap_, null, devUserName_, devUserPwd_)
    {
    } // ctor

    public bool IsOMSDevice()
    {
      return IsOmsDev;
    }
  } // class DataConvertorModuleBaseDefSet
}
