using System.Collections.Generic;
using Taldetec.Api.Database;
using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Store.DeviceDb
{
	// ReSharper disable InconsistentNaming

	public interface ICategoryDao : IBaseDao
	{
		#region member

		/// <summary>
		/// read category by category ID
		/// </summary>
		/// <param name="catId_">category ID</param>
		/// <returns>category</returns>
		Category GetCategoryByCatId(int catId_);

		/// <summary>
		/// read category by object ID
		/// </summary>
		/// <param name="objectId_">object ID</param>
		/// <returns>category</returns>
		Category GetCategoryByObjectId(int objectId_);

		/// <summary>
		/// read all categories
		/// </summary>
		/// <returns>category list</returns>
		IList<Category> GetAllCategories();

		/// <summary>
		/// insert a new category
		/// </summary>
		/// <param name="category_">category data</param>
		/// <returns>number of new inserted categories</returns>
		int InsertCategory(Category category_);

		/// <summary>
		/// checks the whether the new category is already in use
		/// </summary>
		/// <param name="category_">category data</param>
		/// <returns>true if the new category is already in use</returns>
		bool CheckDuplicate(Category category_);

		#endregion
	}

	// ReSharper restore InconsistentNaming
}
