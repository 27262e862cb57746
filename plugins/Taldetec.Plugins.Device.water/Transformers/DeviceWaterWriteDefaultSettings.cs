/*
 * Restores a water meter's default settings by reusing the base write sequence, supplying the
 * default-settings convertor and selecting all RAM before conversion. When the interaction is
 * ready, it publishes parameter data generated from device memory.
 */
#region Namespaces

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Language;
using Taldetec.Plugins.Device.Data;

using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.ReadConvertors;
using Taldetec.Plugins.Device.water.WriteConvertors;

using Taldetec.Protocol.Mbus.Interaction;

using Taldetec.Api.Threading;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;

#endregion

namespace Taldetec.Plugins.Device.water.Transformers
{
  internal class DeviceWaterWriteDefaultSettings : DeviceWaterWriteBase
  {
  	public DeviceWaterWriteDefaultSettings (InteractionData interaction_)
  		: base (EAction.WriteDefaultSettings, interaction_)
  	{
  		// Turns on the device date check for this action.
  		DoCheckDeviceDate = true;
  	}

    /// <summary>
    /// When interaction is ready.
    /// </summary>
    protected override void InteractionReady ()
    {             
      DeviceDataItemsWater data = new DeviceDataItemsWater ();

      // The generator fills the item set from current device memory and the value map, and the
      // result is raised as a data-received event.
      var dataGenerator = new DataGeneratorWaterReadParamData (DevMemory, ValuesMapMBus, true);
      dataGenerator.Fill (data);

      var evArgs = new DataItemsSetWpEventArgs (data);

      InvokeEventOnDataReceived (evArgs); 
    }

    protected override DataConvertorWaterWriteBase GetDataConvertor (int devUserName_, int devUserPassword_)
    {
      return new DataConvertorWaterWriteDefaultSettings (DevMemory, ValuesMapMBus, devUserName_, devUserPassword_);
    }

    protected override Condition ReadAdditionalData (Condition answerIn_)
    {
      Condition answer = answerIn_;

      if (answer == MbusCondition.DefDataOk)
      {
        // All RAM is selected only when the incoming condition is already DefDataOk, so earlier
        // failures pass through unchanged.
        answer = SelectAllRam (true);
      }

      return answer;
    }
  }
}
