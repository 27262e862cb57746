using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Store.DeviceDb
{
	// ReSharper disable InconsistentNaming

	public interface IRawDataDao : IBaseDao
	{
		#region members

		/// <summary>
		/// inserts new raw data
		/// </summary>
		/// <param name="rawData_">raw data</param>
		/// <returns>ID of the new inserted raw data</returns>
		int InsertRawData(RawData rawData_);

		/// <summary>
		/// reads all raw data by device ID
		/// </summary>
		/// <param name="deviceid_">device ID</param>
		/// <returns>raw data list</returns>
		IList<RawData> GetRawDataByDevice(int deviceid_);

		/// <summary>
		/// deletes raw data by device ID
		/// </summary>
		/// <param name="deviceid_">device ID</param>
		/// <param name="datatype_">data type</param>
		/// <returns>number of raw data deleted</returns>
		int DeleteRawData(int deviceid_, int datatype_);

		#endregion
	}

	// ReSharper restore InconsistentNaming
}
