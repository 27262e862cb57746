using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Store.DeviceDb
{
	// ReSharper disable InconsistentNaming

	public interface IDependencyDao : IBaseDao
	{
		#region members

		/// <summary>
		/// reads all dependencies by device ID
		/// </summary>
		/// <param name="devices">device values</param>
		/// <returns>dependency list</returns>
		IList<Dependency> GetAllDependenciesByDevice(Devices devices);

		/// <summary>
		/// reads all dependencies
		/// </summary>
		/// <returns>dependency list</returns>
		IList<Dependency> GetAllDependcies();

		/// <summary>
		/// inserts a new dependency
		/// </summary>
		/// <param name="dependency">dependency values</param>
		/// <returns>number of inserted dependencies</returns>
		int InsertDependecy(Dependency dependency);

		/// <summary>
		/// deletes a dependency by device ID
		/// </summary>
		/// <param name="devices">devices values</param>
		/// <returns>number of deleted dependencies</returns>
		int DeleteDependency(Devices devices);

		#endregion
	}

	// ReSharper restore InconsistentNaming
}
