/*
 * Reads and writes rows of the Categories table through the inherited MyDb, building each SQL
 * statement as a string and mapping result rows to Category objects. The lookups and
 * GetAllCategories return null when MyDb is null. CheckDuplicate returns false in that case.
 * InsertCategory does not check MyDb; it writes the generated id back into the passed category and
 * wraps any failure in a save-failed exception after logging it. MakeCategories and MakeCategory
 * hold the row-to-object mapping that every read shares.
 */
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Taldetec.Device.Data.Store.DeviceDb.AdoNet.SqlCe
{
    using Exception = System.Exception;
    class SqlCeCategoriesDao :SqlCeBase ,ICategoryDao 
    {
        #region ICategoryDao Members

        /// <summary>
        /// Returns null when MyDb is null, and also when GetDataRow hands back a null row, because
        /// MakeCategory maps a null row to null.
        /// </summary>
        public Category GetCategoryByCatId(int catId_)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM [Categories]");
            // The id is concatenated as its decimal text, so 7 yields "SELECT * FROM [Categories]
            // WHERE [catID] = 7".
            sb.Append(" WHERE [catID] = " + catId_);

            if ( null != MyDb ) 
            {
                DataRow dataRow = MyDb.GetDataRow(sb.ToString());
                Category category = MakeCategory(dataRow);
                return category;
            }
            return null;
        }

        /// <summary>
        /// Works like GetCategoryByCatId but matches catObjectID; if several rows share that object
        /// id, GetDataRow decides which one is mapped.
        /// </summary>
        public Category GetCategoryByObjectId(int objectId_)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM [Categories]");
            sb.Append(" WHERE [catObjectID] = " + objectId_);

            if ( null != MyDb ) 
            {
                DataRow dataRow = MyDb.GetDataRow(sb.ToString());
                Category category = MakeCategory(dataRow);
                return category;
            }
            return null;
        }

        public bool CheckDuplicate(Category category_)
        {
            // The short form runs the light check, which compares only catObjectID.
            return CheckDuplicate(category_, false);
        }

        /// <summary>
        /// With doFullCheck_ false, any row with the same object id counts as a duplicate; with
        /// true, the row must also match the name, ignoring case, and the position.
        /// </summary>
        public bool CheckDuplicate(Category category_, bool doFullCheck_)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT COUNT( [catID] ) FROM [Categories]");
            sb.Append(" WHERE [catObjectID] = " + category_.CatObjectID);
            if (doFullCheck_)
            {
                string escCatName = DatabaseUtilities.Escape(category_.CatName);
                // The escaped value goes inside UPPER( ) with no added quotes, so Escape's output
                // must already be a complete SQL literal.
                sb.Append(" AND UPPER( [catName] ) = UPPER( " + escCatName + " )");
                sb.Append(" AND [catPosition] = " + category_.CatPosition);
            }

            bool result = false;
            if ( null != MyDb ) 
            {
                int		iValue;
                // True only when the scalar read succeeds and the count is positive; a count of 0
                // or a failed read leaves false.
                if ( MyDb.GetScalar( sb.ToString( ), out iValue ) && 0 < iValue ) {
                    result = true;
                }
            }
            return result;
        }

        public IList<Category> GetAllCategories()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM [Categories]");
            // Sorting by position and then by object id gives a stable order even when positions
            // repeat.
            sb.Append(" ORDER BY [catPosition] ASC, [catObjectID] ASC");

            if ( null != MyDb ) 
            {
                DataTable dataTable = MyDb.GetDataTable(sb.ToString());
                return MakeCategories(dataTable);
            }
            return null;
        }

        public int InsertCategory(Category category_)
        {
            // A null category is answered with 0 without touching the database.
            if (category_ == null)
            {
                return 0;
            }
 
            StringBuilder sb = new StringBuilder();
            sb.Append(" INSERT INTO [Categories] ( [catObjectID], [catName], [catPosition] )");
            sb.Append("  VALUES( ");
            sb.Append("          " + category_.CatObjectID + ", ");
            sb.Append("          " + DatabaseUtilities.Escape(category_.CatName) + ", ");
            sb.Append("          " + category_.CatPosition + ") ");

            try 
            {
                int lastInsertId = MyDb.Insert(sb.ToString(), true);                
                // The id returned by Insert is written back so the caller's object matches the
                // stored row.
                category_.CatID = lastInsertId;
                return lastInsertId;
            }
            catch (Exception exception_)
            {
                // The failure is logged first, then rethrown wrapped with the original exception
                // as its cause.
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exception_);
                throw new TaldetecDatabaseSaveFailedException(exception_, "UDFs", "InsertCategories");
            }
        }

        #endregion

        #region private methods

        private static IList<Category> MakeCategories(DataTable dt_)
        {
            List<Category> categories = new List<Category>();
            // Rows are mapped in table order, so the list keeps the ORDER BY of GetAllCategories;
            // an empty table gives an empty list.
            foreach (DataRow row in dt_.Rows)
            {
                categories.Add(MakeCategory(row));
            }
            return categories;
        }

        private static Category MakeCategory(DataRow row_)
        {
            if (row_ == null)
            {
                return null;
            }

            // A DBNull column turns into an empty string, which int.Parse rejects with a
            // FormatException, so every numeric column must hold a value.
            int catID = int.Parse(row_[ "catID" ].ToString( ), CultureInfo.InvariantCulture);
            int catObjectID = int.Parse(row_[ "catObjectID" ].ToString( ), CultureInfo.InvariantCulture);
            string catName = row_[ "catName" ].ToString( );
            int catPosition = int.Parse(row_[ "catPosition" ].ToString( ), CultureInfo.InvariantCulture);
            Category cat = new Category(catID, catObjectID, catName, catPosition);

            return cat;
        }

        #endregion
    }
}
