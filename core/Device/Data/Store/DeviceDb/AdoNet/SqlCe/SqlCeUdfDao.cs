/*
 * Maps Udfs objects to and from the UDFs table, using the column-name constants below so that
 * every query and the row mapper agree. The read methods build a SELECT with bracketed column
 * names, fetch a DataTable or DataRow through the inherited MyDb, and convert it with MakeUdfs or
 * MakeUdf. They return null when MyDb is null. InsertUdf and UpdateUdf write the same set of
 * columns: insert stores the returned ID in UdfKnotenID, and update finds its row by knoten key
 * and device ID. MakeUdf turns NULL, missing or unparseable values into defaults instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using Taldetec.Api.Database;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Logging;
using Taldetec.Api.Database.AdoNet.SqlCe;

namespace Taldetec.Device.Data.Store.DeviceDb.AdoNet.SqlCe
{
	using Exception = System.Exception;
	// ReSharper disable InconsistentNaming

	internal class SqlCeUdfDao : SqlCeBase, IUdfDao
	{
		/// <summary>
		/// The table name followed by its column names; queries, insert, update and MakeUdf all
		/// refer to columns only through these constants.
		/// </summary>
		private const string UDFS                = "UDFs";
		private const string DevID               = "devID";
		private const string CatID               = "catID";
		private const string UDFName             = "udfName";
		private const string UDFValid            = "udfValid";
		private const string UDFValid2           = "udfValidValue2";
		private const string UDFLocale           = "udfLocale";
		private const string UDFReadOnly         = "udfReadOnly";
		private const string UDFUndefined        = "udfUndefined";
		private const string UDFHidden           = "udfHidden";
		private const string UDFDebugValue       = "isDebugValue";
		private const string UDFDataType         = "udfDataType";
		private const string UDFKnotenID         = "udfKnotenID";
		private const string UDFParentID         = "udfKnotenParentID";
		private const string UDFKnotenKey        = "udfKnotenKey";
		private const string UDFKnotenVal        = "udfKnotenValue";
		private const string UDFKnotenVal2       = "udfKnotenValue2";
		private const string UDFMeasureUnit      = "udfMeasureUnit";

		public IList<Udfs> GetUdfByCategorieAndDevice(int catId_, int devId_)
		{
			var sb = new StringBuilder();
			// Example: catId_ 3 and devId_ 7 give "SELECT *  FROM [UDFs]  WHERE    [devID] = 7
			// AND    [catID] = 3".
			sb.AppendFormat("SELECT *  FROM [{0}] ", UDFS);
			sb.AppendFormat(" WHERE    [{0}] = {1}", DevID, devId_);
			sb.AppendFormat("   AND    [{0}] = {1}", CatID, catId_);

			if (MyDb != null)
			{
				var dt = MyDb.GetDataTable(sb.ToString());
				return MakeUdfs(dt);
			}

			return null;
		}

		public IList<Udfs> GetUdfByDevice(int devId_)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("SELECT *  FROM [{0}] ", UDFS);
			sb.AppendFormat(" WHERE    [{0}] = {1}", DevID, devId_);

			if (MyDb != null)
			{
				var dt = MyDb.GetDataTable(sb.ToString());
				return MakeUdfs(dt);
			}

			return null;
		}

		public IList<Udfs> GetUdfByDeviceAndDataType(int devId_, int dataType_)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("SELECT *  FROM [{0}] ", UDFS);
			sb.AppendFormat(" WHERE    [{0}] = {1}", DevID, devId_);
			sb.AppendFormat("   AND    [{0}] = {1}", UDFDataType, dataType_);
			// Rows come back sorted by udfKnotenID, so the list follows ascending node ID.
			sb.AppendFormat(" ORDER BY [{0}]", UDFKnotenID);

			if (MyDb != null)
			{
				var dt = MyDb.GetDataTable(sb.ToString());
				return MakeUdfs(dt);
			}

			return null;
		}

		public IList<Udfs> GetAllUdfDeviceDatas()
		{
			var sb = new StringBuilder();
			sb.AppendFormat("SELECT *  FROM [{0}] ", UDFS);
			// The filter is the literal data type 1, the same value MakeUdf uses as its default
			// when udfDataType is NULL.
			sb.AppendFormat(" WHERE    [{0}] = {1}", UDFDataType, 1);
			sb.AppendFormat(" ORDER BY [{0}]", UDFKnotenID);

			if (MyDb != null)
			{
				var dt = MyDb.GetDataTable(sb.ToString());
				return MakeUdfs(dt);
			}

			return null;
		}

		public int InsertUdf(Udfs udf_)
		{
			// A null object returns 0 without running any query.
			if (udf_ == null)
			{
				return 0;
			}

			var sb = new StringBuilder();
			sb.AppendFormat("INSERT INTO {0} ", UDFS);
			sb.AppendFormat("       ( {0}, ", UDFParentID);
			sb.AppendFormat("         {0}, ", CatID);
			sb.AppendFormat("         {0}, ", DevID);
			sb.AppendFormat("         {0}, ", UDFName);
			sb.AppendFormat("         {0}, ", UDFKnotenKey);
			sb.AppendFormat("         {0}, ", UDFKnotenVal);
			sb.AppendFormat("         {0}, ", UDFValid);
			sb.AppendFormat("         {0}, ", UDFKnotenVal2);
			sb.AppendFormat("         {0}, ", UDFValid2);
			sb.AppendFormat("         {0}, ", UDFMeasureUnit);
			sb.AppendFormat("         {0}, ", UDFLocale);
			sb.AppendFormat("         {0}, ", UDFReadOnly);
			sb.AppendFormat("         {0}, ", UDFDataType);
			sb.AppendFormat("         {0}, ", UDFUndefined);
			sb.AppendFormat("         {0}, ", UDFHidden);
			sb.AppendFormat("         {0} ) ", UDFDebugValue);
			sb.Append("VALUES( ");
			// A parent ID of zero or less is stored as SQL NULL, which MakeUdf reads back as -1.
			// For example, 0 written here comes back as -1.
			if (udf_.KnotenParentID <= 0)
			{
				sb.Append("         NULL, ");
			}
			else
			{
				sb.AppendFormat("         {0}, ", udf_.KnotenParentID);
			}
			sb.AppendFormat("          {0}, ", udf_.CatID);
			sb.AppendFormat("          {0}, ", udf_.DevID);
			sb.AppendFormat("          {0}, ", DatabaseUtilities.Escape(udf_.UdfName, true, false));
			sb.AppendFormat("          {0}, ", DatabaseUtilities.Escape(udf_.UdfKnotenKey, true, false));
			// Values longer than 255 characters are cut to their first 255, so a 300-character
			// value is stored shortened. UpdateUdf applies the same limit.
			sb.AppendFormat("          {0}, ", DatabaseUtilities.Escape(udf_.UdfKnotenValue != null && udf_.UdfKnotenValue.Length > 255 ? udf_.UdfKnotenValue.Substring(0, 255) : udf_.UdfKnotenValue, true, false));
			sb.AppendFormat("          {0}, ", DatabaseUtilities.CheckBool(udf_.UdfValid));
			// The second value is passed to Escape with true as the third argument, unlike the
			// other text columns, and it is not shortened to 255.
			sb.AppendFormat("          {0}, ", DatabaseUtilities.Escape(udf_.UdfKnotenValue2, true, true));
			sb.AppendFormat("          {0}, ", DatabaseUtilities.CheckBool(udf_.UdfValidValue2));
			sb.AppendFormat("          {0}, ", DatabaseUtilities.Escape(udf_.UdfMeasureUnit, true, false));
			sb.AppendFormat("          {0}, ", DatabaseUtilities.Escape(udf_.UdfLocale, true, false));
			sb.AppendFormat("          {0}, ", DatabaseUtilities.CheckBool(udf_.UdfReadOnly));
			sb.AppendFormat("          {0}, ", udf_.DataType);
			sb.AppendFormat("          {0}, ", DatabaseUtilities.CheckBool(udf_.UdfUndefined));
			sb.AppendFormat("          {0}, ", DatabaseUtilities.CheckBool(udf_.UdfHidden));
			sb.AppendFormat("          {0} )", DatabaseUtilities.CheckBool(udf_.IsDebugValue));

			try
			{
				// Insert's return value is treated as the new node ID: it is stored on the object
				// and returned, as IUdfDao.InsertUdf describes.
				int rowsInserted = MyDb.Insert(sb.ToString(), true);
				udf_.UdfKnotenID = rowsInserted;
				return rowsInserted;
			}
			catch (Exception e)
			{
				Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
				// The failure is logged and then rethrown wrapped with the table name, so a failed
				// insert never returns normally.
				throw new TaldetecDatabaseSaveFailedException(e, UDFS, "InsertUdf");
			}
		}

		public int DeleteUdf(int devId_, int dataType_)
		{
			int recCount = 0;

			var sb = new StringBuilder();
			sb.AppendFormat("DELETE    FROM [{0}] ", UDFS);
			sb.AppendFormat(" WHERE    [{0}] = {1}", DevID, devId_);
			sb.AppendFormat("   AND    [{0}] = {1}", UDFDataType, dataType_);

			// Update's return value is passed through as the count of deleted rows.
			recCount = MyDb.Update(sb.ToString());

			return recCount;
		}

		public int UpdateUdf(Udfs udf_)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("UPDATE    [{0}] ", UDFS);
			// Uses the same NULL rule for the parent ID as InsertUdf, so inserted and updated rows
			// store the parent identically.
			if (udf_.KnotenParentID <= 0)
			{
				sb.AppendFormat("SET [{0}] = NULL", UDFParentID);
			}
			else
			{
				sb.AppendFormat("SET [{0}] = {1}", UDFParentID, udf_.KnotenParentID);
			}

			sb.AppendFormat(" , [{0}] = {1}", CatID, udf_.CatID);
			sb.AppendFormat(" , [{0}] = {1}", DevID, udf_.DevID);
			sb.AppendFormat(" , [{0}] = {1}", UDFName, DatabaseUtilities.Escape(udf_.UdfName, true, false));
			sb.AppendFormat(" , [{0}] = {1}", UDFKnotenKey, DatabaseUtilities.Escape(udf_.UdfKnotenKey, true, false));
			sb.AppendFormat(" , [{0}] = {1}", UDFKnotenVal, DatabaseUtilities.Escape(udf_.UdfKnotenValue != null && udf_.UdfKnotenValue.Length > 255 ? udf_.UdfKnotenValue.Substring(0, 255) : udf_.UdfKnotenValue, true, false));
			sb.AppendFormat(" , [{0}] = {1}", UDFValid, DatabaseUtilities.CheckBool(udf_.UdfValid));
			sb.AppendFormat(" , [{0}] = {1}", UDFKnotenVal2, DatabaseUtilities.Escape(udf_.UdfKnotenValue2, true, true));
			sb.AppendFormat(" , [{0}] = {1}", UDFValid2, DatabaseUtilities.CheckBool(udf_.UdfValidValue2));
			sb.AppendFormat(" , [{0}] = {1}", UDFMeasureUnit, DatabaseUtilities.Escape(udf_.UdfMeasureUnit, true, false));
			sb.AppendFormat(" , [{0}] = {1}", UDFLocale, DatabaseUtilities.Escape(udf_.UdfLocale, true, false));
			sb.AppendFormat(" , [{0}] = {1}", UDFReadOnly, DatabaseUtilities.CheckBool(udf_.UdfReadOnly));
			sb.AppendFormat(" , [{0}] = {1}", UDFDataType, udf_.DataType);
			sb.AppendFormat(" , [{0}] = {1}", UDFUndefined, DatabaseUtilities.CheckBool(udf_.UdfUndefined));
			sb.AppendFormat(" , [{0}] = {1}", UDFHidden, DatabaseUtilities.CheckBool(udf_.UdfHidden));
			sb.AppendFormat(" , [{0}] = {1}", UDFDebugValue, DatabaseUtilities.CheckBool(udf_.IsDebugValue));
			
			// The row is matched by knoten key and device ID, not by UdfKnotenID. Because the SET
			// clause writes the same key and device ID that the WHERE clause filters on, this
			// method cannot move a node to another key or device, and it updates every row sharing
			// that key on the device.
			sb.AppendFormat(" WHERE    [{0}] = {1}", UDFKnotenKey, DatabaseUtilities.Escape(udf_.UdfKnotenKey, true, false));
			sb.AppendFormat("   AND    [{0}] = {1}", DevID, udf_.DevID);

			var recCount = 0;
			try
			{
				// The affected-row count from Update is ignored; the result is the object's
				// UdfKnotenID. On an exception the error is only logged and 0 is returned, unlike
				// InsertUdf, which throws.
				MyDb.Update(sb.ToString());
				recCount = udf_.UdfKnotenID;
			}
			catch (Exception e)
			{
				Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
			}

			return recCount;	
		}

		public Udfs GetOneUdf(int devId_, string knotenKey_)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("SELECT *  FROM [{0}] ", UDFS);
			sb.AppendFormat(" WHERE    [{0}] = {1}", DevID, devId_);
			sb.AppendFormat("   AND    [{0}] = {1}", UDFKnotenKey, DatabaseUtilities.Escape(knotenKey_, true, false));

			Udfs retval = null;
			if (MyDb != null)
			{
				var dr = MyDb.GetDataRow(sb.ToString());
				// MakeUdf returns null for a null row, so retval stays null in that case as well
				// as when MyDb is null.
				retval = MakeUdf(dr);
			}

			return retval;
		}

		#region helper members

		private static IList<Udfs> MakeUdfs(DataTable dt_)
		{
			// A null table gives null, while an empty table gives an empty list.
			if (dt_ == null)
			{
				return null;
			}

			var myList = new List<Udfs>();

			foreach (DataRow myRow in dt_.Rows)
			{
				myList.Add(MakeUdf(myRow));
			}

			return myList;
		}

		private static Udfs MakeUdf(DataRow row_)
		{
			if (row_ == null)
			{
				return null;
			}

			int knotenID;
			// A NULL node ID reaches TryParse as an empty string, fails, and becomes -1.
			if (!int.TryParse(row_[UDFKnotenID].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out knotenID))
			{
				knotenID = -1;
			}

			// The parent, category and device IDs each fall back to -1 when the column is NULL or
			// does not parse as an integer.
			int parentID = -1;
			if (!row_.IsNull(UDFParentID))
			{
				if (!int.TryParse(row_[UDFParentID].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out parentID))
				{
					parentID = -1;
				}
			}

			int catID = -1;
			if (!row_.IsNull(CatID))
			{
				if (!int.TryParse(row_[CatID].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out catID))
				{
					catID = -1;
				}
			}

			int devID = -1;
			if (!row_.IsNull(DevID))
			{
				if (!int.TryParse(row_[DevID].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out devID))
				{
					devID = -1;
				}
			}

			// These text columns use ToString() directly, so a NULL becomes an empty string, not
			// null.
			var udfName = row_[UDFName].ToString();
			var knotenKey = row_[UDFKnotenKey].ToString();
			var knotenValue = row_[UDFKnotenVal].ToString();
			
			var valid = false;
			if (!row_.IsNull(UDFValid))
			{
				// bool.TryParse accepts only "True" or "False", ignoring case and surrounding
				// spaces. A bit column read as bool gives "True" and maps to true, but a stored
				// "1" fails and maps to false.
				if (!bool.TryParse(row_[UDFValid].ToString(), out valid))
				{
					valid = false;
				}
			}

			string knotenValue2 = null;
			// This column is optional: it is read only if the table has it. An empty or
			// whitespace-only value becomes null, unlike the first knoten value, which stays an
			// empty string.
			if (row_.Table.Columns.Contains(UDFKnotenVal2) && !row_.IsNull(UDFKnotenVal2))
			{
				knotenValue2 = row_[UDFKnotenVal2].ToString();
				if (string.IsNullOrWhiteSpace(knotenValue2))
				{
					knotenValue2 = null;
				}
			}

			var valid2 = false;
			if (row_.Table.Columns.Contains(UDFValid2) && !row_.IsNull(UDFValid2))
			{
				if (!bool.TryParse(row_[UDFValid2].ToString(), out valid2))
				{
					valid2 = false;
				}
			}

			// Measure unit and locale also turn NULL into an empty string.
			var measureUnit = row_[UDFMeasureUnit].ToString();
			var locale = row_[UDFLocale].ToString();

			var readOnly = false;
			if (!row_.IsNull(UDFReadOnly))
			{
				if (!bool.TryParse(row_[UDFReadOnly].ToString(), out readOnly))
				{
					readOnly = false;
				}
			}

			// The data type defaults to 1 when the column is NULL or unparseable, matching the
			// filter in GetAllUdfDeviceDatas.
			var dataType = 1;
			if (!row_.IsNull(UDFDataType))
			{
				if (!int.TryParse(row_[UDFDataType].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out dataType))
				{
					dataType = 1;
				}
			}

			var undefined = false;
			if (!row_.IsNull(UDFUndefined))
			{
				if (!bool.TryParse(row_[UDFUndefined].ToString(), out undefined))
				{
					undefined = false;
				}
			}

			var hidden = false;
			// The hidden and debug flags are optional columns like the second value: they are read
			// only when present and default to false otherwise.
			if (row_.Table.Columns.Contains(UDFHidden) && !row_.IsNull(UDFHidden))
			{
				if (!bool.TryParse(row_[UDFHidden].ToString(), out hidden))
				{
					hidden = false;
				}
			}

			var debugValue = false;
			if (row_.Table.Columns.Contains(UDFDebugValue) && !row_.IsNull(UDFDebugValue))
			{
				if (!bool.TryParse(row_[UDFDebugValue].ToString(), out debugValue))
				{
					debugValue = false;
				}
			}

			// The arguments follow the Udfs constructor's order, which differs from InsertUdf's
			// column order; for example, the name comes tenth here.
			var udf = new Udfs(knotenID, parentID, catID, devID, knotenKey, knotenValue, valid, knotenValue2, valid2, udfName, measureUnit, locale, readOnly, dataType, undefined, hidden, debugValue);

			return udf;
		}
		#endregion
	}

	// ReSharper restore InconsistentNaming
}
