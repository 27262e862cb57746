using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Store.DeviceDb
{
	// ReSharper disable InconsistentNaming

	public interface IDeviceDao : IBaseDao
	{
		#region members

		/// <summary>
		/// reads a device by its identification
		/// </summary>
		/// <param name="albatrosid_">albatrosid</param>
		/// <param name="identnumber_">identnumber</param>
		/// <param name="fabrikationnumber_">fabrikationnumber</param>
		/// <param name="manufacturerid_">manufacturerid</param>
		/// <param name="medium_">medium</param>
		/// <param name="softwareversion_">softwareversion</param>
		/// <returns>devices read</returns>
		Devices GetDevice(string albatrosid_, string identnumber_, string fabrikationnumber_, string manufacturerid_, string medium_, string softwareversion_);

		/// <summary>
		/// read a device by its device ID
		/// </summary>
		/// <param name="devId_">device ID</param>
		/// <returns>device read</returns>
		Devices GetDevice(int devId_);

		/// <summary>
		/// read a device by its ident ID
		/// </summary>
		/// <param name="identId_">ident ID</param>
		/// <returns>device read</returns>
		Devices GetDeviceWithIdent(int identId_);

		/// <summary>
		/// read all devices
		/// </summary>
		/// <returns>device list</returns>
		IList<Devices> GetAllDevices();

		/// <summary>
		/// inserts a new device
		/// </summary>
		/// <param name="device_">device values</param>
		/// <returns>number of inserted devices</returns>
		int InsertDevice(Devices device_);

		/// <summary>
		/// checks if there's already a device for readout available
		/// </summary>
		/// <param name="devices_">device values</param>
		/// <returns>returns 0 or 1 depending on if the device exists already</returns>
		int CheckDuplicateReadOut(Devices devices_);

		/// <summary>
		/// checks if there's already a device for parametrization available
		/// </summary>
		/// <param name="devices_">device values</param>
		/// <returns>returns 0 or 1 depending on if the device exists already</returns>
		int CheckDuplicateParam(Devices devices_);

		/// <summary>
		/// deletes a device
		/// </summary>
		/// <param name="devices_">device values</param>
		/// <returns>number of devices delted</returns>
		int DeleteDevice(Devices devices_);

		/// <summary>
		/// updates a device
		/// </summary>
		/// <param name="devices_">device values</param>
		/// <returns>number of devices updated</returns>
		int UpdateDevice(Devices devices_);

		#endregion
	}

	// ReSharper restore InconsistentNaming
}
