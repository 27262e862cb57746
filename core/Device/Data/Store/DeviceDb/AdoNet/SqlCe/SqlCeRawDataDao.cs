/*
 * Stores and reads rows of the RawData table. InsertRawData writes one record through the
 * inherited MyDb and copies the returned ID onto the passed object. GetRawDataByDevice selects
 * every row of a device and converts each one through MakeRawDatas and MakeRawData. DeleteRawData
 * removes the rows that match both a device and a data type, and reports the affected count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Logging;

namespace Taldetec.Device.Data.Store.DeviceDb.AdoNet.SqlCe
{
	using Exception = System.Exception;
	// ReSharper disable InconsistentNaming

	internal class SqlCeRawDataDao : SqlCeBase, IRawDataDao
	{
		#region IRawDataDao Members

		public int InsertRawData(RawData rawData_)
		{
			// A null record returns 0 and never reaches the database.
			if (rawData_ == null)
			{
				return 0;
			}

			var sb = new StringBuilder();
			sb.Append(" INSERT INTO RawData ");
			sb.Append(" ( devID, ");
			sb.Append(" rawTimeStamp, ");
			sb.Append(" rawData, ");
			sb.Append(" rawDataType ) ");
			sb.Append("  VALUES( ");
			sb.Append("          " + rawData_.DevID + ", ");
			sb.Append("          " + DatabaseUtilities.CheckDate(rawData_.TimeStamp) + ", ");
			// DevID and DataType are ints and go into the statement as plain numbers, while the
			// text payload passes through DatabaseUtilities.Escape first.
			sb.Append("          " + DatabaseUtilities.Escape(rawData_.Data, true, false) + ", ");
			sb.Append("          " + rawData_.DataType + ") ");

			int id = -1;

			try
			{
				// The value Insert returns is kept as the new row's ID and written to RawID, so
				// the caller's object matches the stored record.
				id = MyDb.Insert(sb.ToString(), true);
				rawData_.RawID = id;
			}
			catch (Exception e)
			{
				Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), e);
				// The original exception is logged first and then passed on as the inner
				// exception, tagged with the table and method name.
				throw new TaldetecDatabaseSaveFailedException(e, "RawData", "InsertRawData");
			}

			return id;
		}
		public IList<RawData> GetRawDataByDevice(int devId_)
		{
			var sb = new StringBuilder();
			sb.Append("SELECT * FROM RawData ");
			sb.Append(" WHERE devID = " + devId_);

			// If MyDb is null the result is null rather than an empty list, so callers must handle
			// both.
			if (MyDb != null)
			{
				var dt = MyDb.GetDataTable(sb.ToString());
				return MakeRawDatas(dt);
			}

			return null;
		}

		public int DeleteRawData(int devId_, int datatype_)
		{
			int recCount = 0;
			var sb = new StringBuilder();
			sb.Append("DELETE FROM RawData");
			sb.Append(" WHERE devID = " + devId_ ?? "");
			sb.Append("   AND rawDataType = " + datatype_ ?? "");

			recCount = MyDb.Update(sb.ToString());

			return recCount;
		}

		#endregion

		#region helper members

		private static IList<RawData> MakeRawDatas(DataTable dt_)
		{
			var myList = new List<RawData>();

			foreach (DataRow myRow in dt_.Rows)
			{
				myList.Add(MakeRawData(myRow));
			}

			return myList;
		}

		private static RawData MakeRawData(DataRow row_)
		{
			if (row_ == null)
			{
				return null;
			}

			// Int32.Parse throws on a NULL column, because DBNull.ToString() yields an empty
			// string; there is no fallback value here.
			var rawID = Int32.Parse(row_["rawID"].ToString(), CultureInfo.InvariantCulture);
			var devID = Int32.Parse(row_["devID"].ToString(), CultureInfo.InvariantCulture);
			var rawTimeStamp = DatabaseUtilities.CheckDate(row_["rawTimeStamp"]);
			var rawData = row_["rawData"].ToString();
			var rawDataType = Int32.Parse(row_["rawDataType"].ToString(), CultureInfo.InvariantCulture);

			var myRawData = new RawData(rawID, devID, rawTimeStamp, rawData, rawDataType);

			return myRawData;
		}

		#endregion
	}

	// ReSharper restore InconsistentNaming
}
