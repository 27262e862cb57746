using System;
using Taldetec.Api.Database.AdoNet;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Plugins;
using Taldetec.Device.Data.Store.DeviceDb;

namespace Taldetec.Device.Data.Access {
  /// <summary>
  /// Helperclass to store and handle categories for UDFs
  /// </summary>
  public class CategoryInfo {
    /// <summary>
    /// Database-ID of category
    /// </summary>
    public int Id { get; set; }
    /// <summary>
    /// Unique Object-Id
    /// </summary>
    public int ObjectId { get; set; }
    /// <summary>
    /// Category-Name
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// Sorting order of the categories
    /// </summary>
    public int Position { get; set; }
    /// <summary>
    /// used to flag if it's an debug-value or not (UI => Show/Hide)
    /// </summary>
    public bool IsDebugValue {
      get {
        // ObjectId 14 is the marker for debug values; the constructor below assigns it whenever a
        // data item has no category, so uncategorised items are shown or hidden as debug values.
        return this.ObjectId == 14;
      }
    }

    /// <summary>
    /// Default-Ctor, no parameters needed
    /// </summary>
    public CategoryInfo() {
      // Id stays 0 until AssignCategory has found or inserted the matching database row.
      this.Id = 0;
      this.ObjectId = 0;
      this.Name = string.Empty;
      this.Position = 0;
    }

    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="dataItem_">current DataItem</param>
    public CategoryInfo(Api.Data.DataItems.DataItem dataItem_) {
      // A data item without category metadata is treated as a debug value: it gets the fixed
      // ObjectId 14 and the name "Test", so it never fails for lack of a category.
      if (dataItem_.Category == null) {
        ///Category zu diesem UDF ist NICHT vorhanden in den Metadaten -> Annahme: Category ist ein DebugWert!
        this.ObjectId = 14;
        this.Name = "Test";
        this.Position = 0; //-> Order-Position
      } else {
        ///Category zu diesem UDF vorhanden (normal)
        this.ObjectId = (int)dataItem_.Category.Id;
        this.Name = dataItem_.Category.Name;
        this.Position = dataItem_.Category.Position;
      }
    }

    /// <summary>
    /// assigns the category object to the database and creates a db-entry if the category
    /// doesn't exist yet in the database
    /// </summary>
    /// <param name="devDb_">device-database</param>
    public void AssignCategory(DeviceDatabase devDb_) {
      // Categories are matched by ObjectId, not by name, so two items with the same ObjectId share
      // one row even if their names differ.
      Category objCat = devDb_.CategoryDao.GetCategoryByObjectId(this.ObjectId);
      if (objCat == null) {
        objCat = new Category(this.ObjectId, this.Name, this.Position);
        // Id is taken from the insert, so a new category is usable by the calling UDF without a
        // second lookup.
        this.Id = devDb_.CategoryDao.InsertCategory(objCat);
      } else {
        this.Id = objCat.CatID;
      }
    }
  }
}
