using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Store.DeviceDb
{
	// ReSharper disable InconsistentNaming

	public interface IUdfDao : IBaseDao
	{
		#region member methods

		/// <summary>
		/// read udf by a category and a device
		/// </summary>
		/// <param name="catid">category ID</param>
		/// <param name="devid">device ID</param>
		/// <returns>udf list</returns>
		IList<Udfs> GetUdfByCategorieAndDevice(int catid, int devid);

		/// <summary>
		/// reads all udfs by device
		/// </summary>
		/// <param name="devid">device ID</param>
		/// <returns>udf list</returns>
		IList<Udfs> GetUdfByDevice(int devid);

		/// <summary>
		/// reads all udfs by device and data type
		/// </summary>
		/// <param name="devid">device ID</param>
		/// <param name="datatype">data type</param>
		/// <returns>udf list</returns>
		IList<Udfs> GetUdfByDeviceAndDataType(int devid, int datatype);

		/// <summary>
		/// reads all udfs
		/// </summary>
		/// <returns>udf list</returns>
		IList<Udfs> GetAllUdfDeviceDatas();

		/// <summary>
		/// inserts a new udf
		/// </summary>
		/// <param name="udfs">udf values</param>
		/// <returns>ID of the new inserted udf</returns>
		int InsertUdf(Udfs udfs);

		/// <summary>
		/// delets all udfs by device and data type
		/// </summary>
		/// <param name="devId_">device ID</param>
		/// <param name="datatype">data type</param>
		/// <returns>number of udfs deleted</returns>
		int DeleteUdf(int devId_, int datatype);

		/// <summary>
		/// updates a udf
		/// </summary>
		/// <param name="udfs">udf values</param>
		/// <returns>ID of the updated udf</returns>
		int UpdateUdf(Udfs udfs);

		/// <summary>
		/// read one udf
		/// </summary>
		/// <param name="devid">device ID</param>
		/// <param name="knotenkey">udf knoten key</param>
		/// <returns>the udf read from database</returns>
		Udfs GetOneUdf(int devid, string knotenkey);

		#endregion
	}

	// ReSharper restore InconsistentNaming
}
