/*
 * Writes the few heat-meter data items that need a dedicated M-Bus command, choosing the
 * IWriteMBusHeat call from the item's Id. WriteItem first drops cases with nothing to send and
 * finds the item's channel in the full collection. It then passes item and channel to one of four
 * private helpers, each a thin cast-and-forward to the writer stored at construction.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;

namespace Taldetec.Plugins.Device.heat.Write
{
	// save special fields
	public class SpecialFieldsWriterHeat
	{	
		private IWriteMBusHeat _writeMBus;

		public SpecialFieldsWriterHeat(IWriteMBusHeat writeMBus_)
		{
			_writeMBus = writeMBus_;
		}

		/// <summary>
		/// Throws only for a null collection. A null item, an item flagged DevSavedSpecial, or one
		/// whose channel cannot be found returns DefDataOk without calling the writer.
		/// </summary>
		public Condition WriteItem(DataItemCollection itemsAll_, DataItem diWrite_)
		{
			if (itemsAll_ == null)
			{
				throw new ArgumentNullException("itemsAll_");
			}
			if (diWrite_ == null)
			{
				return MbusCondition.DefDataOk;
			}

			{
				// A DataItemValueBase with DevSavedSpecial set makes the method return DefDataOk
				// at once.
				var diNotSet = diWrite_ as DataItemValueBase;
				if (diNotSet != null && diNotSet.DevSavedSpecial)
				{
					return MbusCondition.DefDataOk;
				}
			}

			DataItemsChannel diChannel = DataItemChannelHelper.FindChannelOf(itemsAll_, diWrite_);
			if(diChannel==null)
				return MbusCondition.DefDataOk;

			Condition answer = MbusCondition.DefDataOk;

			// Cooling and thermal energy share WriteMeterReading; any Id not listed leaves answer
			// at DefDataOk.
			switch (diWrite_.Id)
			{
				case EDataItem.CommonDeviceSerialNumber:
					answer = WriteIdentificationNumber(diWrite_, diChannel);
					break;
				case EDataItem.CommonMBusPrimAddr:
					answer = WritePrimAddr(diWrite_,diChannel);
					break;
				case EDataItem.HeatMeterMedium: 
					answer = WriteMedium(diWrite_, diChannel); 
					break; 
				case EDataItem.HeatMeterCoolingEnergy:
				case EDataItem.HeatMeterThermalEnergy:
    				answer = WriteMeterReading(diWrite_, diChannel); 
    				break; 
			}
			return answer;
		}


		private Condition WriteMeterReading(DataItem diWrite_, DataItemsChannel diChannel_)
		{
			Condition condition = _writeMBus.WriteMeterReading(diChannel_, diWrite_ as DataItemHeatMeterReadingBase);
			return condition;
		}

		private Condition WritePrimAddr(DataItem diWrite_, DataItemsChannel diChannel_)
		{
			Condition condition = _writeMBus.WriteMBusPrimAddr(diChannel_, diWrite_ as DataItemMBusPrimAddrBase);
			return condition;
		}

		private Condition WriteMedium(DataItem diWrite_, DataItemsChannel diChannel_)
		{
			Condition condition = _writeMBus.WriteMedium(diChannel_, diWrite_ as DataItemHeatComMedium);
			return condition;
		}

		private Condition WriteIdentificationNumber(DataItem diWrite_, DataItemsChannel diChannel_)
		{
			Condition condition = _writeMBus.WriteSerialNumber(diChannel_, diWrite_ as DataItemHeatSerialNumberBase);
			return condition;
		}

	}
}
