/*
 * Orders and carries out heat-meter writes on top of WriteManagerSorted. SetupItemsToWrite queues
 * the items that need device commands and places the serial number first or last depending on its
 * new value. Initialization goes to IWriteInitHeat. Each special item goes to a fresh
 * SpecialFieldsWriterHeat built on the same IWriteMBusHeat the base receives.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;
using Taldetec.Plugins.Device.heat.WriteConvertors;
using Taldetec.Plugins.Device.Write;

namespace Taldetec.Plugins.Device.heat.Write
{
	public class WriteManagerHeat : WriteManagerSorted
	{
		private readonly IWriteInitHeat _writeInit;
		private readonly IWriteMBusHeat _writeMBusHeat;

		public WriteManagerHeat(IWriteMBusHeat writeMBus_, IWriteInitHeat writeInit_)
			: base(writeMBus_, new AlbatrosIdHeat())
		{
			_writeMBusHeat = writeMBus_;
			_writeInit = writeInit_;
		}

		/// <summary>
		/// Both the DataConvertor property and the ref argument are set to the as-cast result, so
		/// base and caller continue with the same object, which is null if the type did not match.
		/// </summary>
		protected override Boolean InitializeWrite(ref DataConvertorSecurity dataConvertor_, ref Condition answer_)
		{
			var dataConvertor = dataConvertor_ as DataConvertorHeatWriteParamData;
			Boolean ok = _writeInit.InitializeWrite(dataConvertor, ref answer_);
			DataConvertor = dataConvertor;
			dataConvertor_ = dataConvertor;
			return ok;
		}

		protected override EDataItem GetPasswordId()
		{
			return EDataItem.HeatMeterDevSystemPassword;
		}

		/// <summary>
		/// Example: a new serial of 12345678 is added as a head item before the command items are
		/// added, and a serial of 0 becomes a tail item. With no serial item to write, the value is
		/// -1 and neither branch adds it.
		/// </summary>
		public override void SetupItemsToWrite()
		{
			DataItemHeatSerialNumberBase dataItemHeatSN = GetDataItemSerialNumberFromWriteList();
			bool hasDataItemHeatSN = (dataItemHeatSN != null);
			int deviceSerialNumber = (dataItemHeatSN != null) ? dataItemHeatSN.ItemValue : -1;

			// IMPORTANT: DataItemHeatSerialNumber must be written at FIRST
			if((hasDataItemHeatSN) && (deviceSerialNumber != 0))
				AddHeadItem(EDataItem.CommonDeviceSerialNumber);

			// device requests commands
			AddHeadItem(EDataItem.HeatMeterMedium);
			AddHeadItem(EDataItem.CommonMBusPrimAddr);
			AddHeadItem(EDataItem.HeatMeterCoolingEnergy);
			AddHeadItem(EDataItem.HeatMeterThermalEnergy);

			// IMPORTANT: DataItemHeatSerialNumber must be written at LAST
			if ((hasDataItemHeatSN) && (deviceSerialNumber == 0))
				AddTailItem(EDataItem.CommonDeviceSerialNumber);
		}

		/// <summary>
		/// A null from Find stays null through the cast; a found item of another type would throw
		/// InvalidCastException.
		/// </summary>
		private DataItemHeatSerialNumberBase GetDataItemSerialNumberFromWriteList()
		{
			DataItemsSet itemsWriteHeatMeter = SetsForWriting.ItemsToWrite;

			var dataItemSN =
				((DataItemHeatSerialNumberBase)(itemsWriteHeatMeter.Find(EDataItem.CommonDeviceSerialNumber)));

			return dataItemSN;
		}

		protected override Boolean WriteSpecialItem(DataItemsSet itemsAll_, ItemValuesContainer itemValuesContainer_,
			out Condition answer_)
		{
			var specialFieldsWriter = new SpecialFieldsWriterHeat(_writeMBusHeat);
			DataItem diWrite = itemValuesContainer_.DataItem;

			answer_ = specialFieldsWriter.WriteItem(itemsAll_, diWrite);

			// if no error or no data, then return true
			return (answer_ == MbusCondition.DefDataOk) || (answer_ == MbusCondition.DefNoData);
		}

	}
}
