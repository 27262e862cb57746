/*
 * Turns single water data items into M-Bus values for writing. Cut-off date, user id, password,
 * AES key, leakage detection and display loop are handled here, and any other item goes to the
 * shared CommonGenerator. The leakage and display-loop values are also stored in the data storage
 * under fixed variable names.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesIntegerTable11;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.WriteGenerator;
using Taldetec.Plugins.Device.water.Data;

namespace Taldetec.Plugins.Device.water.WriteConvertors
{
	public class CommonGeneratorWater : CommonGenerator
	{
		// ***********************
		public CommonGeneratorWater(DataStorage dataStorage_) : base(dataStorage_) { }


		// ***********************
		/// <summary> Generiert den einzelnen Messwert aus einem DataItem, wenn Datum vorhanden  </summary>
		/// <param name="readItems_">Darf nicht null sein</param>
		/// <param name="dataItemIn_"></param>
		/// <param name="resultList_"></param>
		/// <param name="mbusValue_"></param>
		/// <returns></returns>
		public override bool GenerateFromItem(DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_, out MbusValue mbusValue_)
		{
			mbusValue_ = null;
			if (dataItemIn_ == null) { throw new System.ArgumentNullException("dataItemIn_"); }
			if (readItems_ == null) { throw new System.ArgumentNullException("readItems_"); }

			// Items without a DataItemsSet parent are rejected with ArgumentNullException before
			// any value is generated.
			DataItemsSet itemsForWrite = dataItemIn_.Parent as DataItemsSet;
			if (itemsForWrite == null) { throw new System.ArgumentNullException("dataItemIn_", "itemsForWrite"); }

			// MonitorList points at the caller's list only for the length of this call and is
			// cleared at the end.
			MonitorList = resultList_;

			bool ok = true;
			EDataItem dataItemId = dataItemIn_.Id;
			switch (dataItemId)
			{
				// Cut-Off-Date
				case EDataItem.WaterCutoffDateW:
					GenerateCutoffDate(dataItemIn_ as DataItemWaterCutoffDateW, out mbusValue_);
					break;

				// User Id, userId
				case EDataItem.WriteAccessToDevice_UserId:
					GenerateUserId(dataItemIn_, out mbusValue_);
					break;

				// User Password, userPassword
				case EDataItem.WriteAccessToDevice_UserPassword:
					GenerateUserPassword(dataItemIn_ as DataItemUserPasswordBase, out mbusValue_);
					break;

				// 4) AES Key
				case EDataItem.WriteAccessToDevice_AesKey:
					GenerateAesKey(dataItemIn_, out mbusValue_);
					break;

				// The as casts hand null to the generator when an item has the right id but
				// another class; for leakage and display loop that leaves mbusValue_ null while ok
				// stays true.
				case EDataItem.LeakageDetectionWater:
					GenerateLeakageDetection(dataItemIn_ as DataItemLeakageDetectionW, out mbusValue_);
					break;

				case EDataItem.WaterDisplayLoopW:
					GenerateDisplayLoop(dataItemIn_ as DataItemWaterDisplayLoopW, out mbusValue_);
					break;

				default:
					// Only the base call can make the result false; the water cases always report
					// true.
					ok = base.GenerateFromItem(readItems_, dataItemIn_, resultList_, out mbusValue_);
					break;
			}

			MonitorList = null;
			return ok;
		}// GenerateFromItem()

		// ******************************
		private void GenerateLeakageDetection(DataItemLeakageDetectionW dataItem_, out MbusValue mbusValue_)
		{
			mbusValue_ = null;
			if (dataItem_ != null)
			{
				// ItemValue becomes an integer RAM value; the same object is returned to the
				// caller and stored for writing.
				mbusValue_ = new MbusValueRamInteger(dataItem_.ItemValue);
				_dataStorage.SetValue("R_ui16LeakageHorThreshold", mbusValue_);
			}
		}

		// ******************************
		private void GenerateDisplayLoop(DataItemWaterDisplayLoopW dataItem_, out MbusValue mbusValue_)
		{
			mbusValue_ = null;
			if (dataItem_ != null)
			{
				// Value is taken as a raw byte array and stored as one byte sequence.
				byte[] data = dataItem_.Value as byte[];
				mbusValue_ = new MbusValueRamBytesSequence(data, false);
				_dataStorage.SetValue("R_au8_LCD_fsm_displayloop_timeouts", mbusValue_);
			}
		} // GenerateDisplayLoop
	}
}
