/*
 * Reads and writes rows of the Devices table by building SQL text with string formatting. String
 * values are escaped through DatabaseUtilities.Escape, and numbers are formatted directly. Queries
 * go through MyDb from SqlCeBase, and each returned row becomes a Devices object through
 * MakeDevice. When MyDb is null, the lookups return null and the duplicate checks return -1
 * without querying. Every write and duplicate check first passes the device through IsDevParamOk,
 * and manufacturer conditions for the house-brand codes become a case-insensitive IN list.
 */
using System;
using Taldetec.Api.Database;
using Taldetec.Api.Database.AdoNet.SqlCe;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Device.BusinessObjects;
using System.Collections.Generic;
using System.Data;
using Taldetec.Api.Logging;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Taldetec.Device.Data.Store.DeviceDb.AdoNet.SqlCe
{
    using Exception = System.Exception;
    /// <summary>
    /// Data access for the Devices table. Lookups that match a manufacturer treat the codes in
    /// BravovoManufacturer as one manufacturer.
    /// </summary>
    class SqlCeDeviceDao :SqlCeBase ,IDeviceDao 
    {
        #region constants

        /// <summary>
        /// devManufacturerId, devSoftwareVersion, devPluginID, devPluginVersion, devTimeStamp and
        /// devID are written as literals in the SQL instead of constants, so renaming a column
        /// means updating those literals too.
        /// </summary>
        private const string CsDevices = "Devices";
        private const string CsIdentificationNumber = "devIdentificationNumber";
        private const string CsFabrikationNumber = "devFabrikationNumber";
        private const string CsMedium = "devMedium";
        private const string CsAlbatrosID = "devAlbatrosID";

        #endregion

        #region fields

        /// <summary>
        /// Per instance, and taken only by DeleteDevice around its statement; the other methods use
        /// MyDb without it.
        /// </summary>
        private object _lockObj = new object();
        /// <summary>
        /// One logger for all instances, used for the invalid-parameter warnings.
        /// </summary>
        private static readonly Taldetec.Api.Logging.ILogger _log = Taldetec.Api.Logging.LoggerFactory.Inst.GetLogger(typeof(SqlCeDeviceDao));

        /// <summary>
        /// Stored upper-case because IsBravovoManufacturer compares against the trimmed,
        /// upper-cased input.
        /// </summary>
        private static readonly IList<string> BravovoManufacturer = new List<string> { "LSE", "QDS" };

        #endregion

        #region public methods

        /// <summary>
        /// albatrosId, identNum, fabrNum and manufacturer must be non-blank or the call logs and
        /// returns null. medium and swVersion are not checked and are escaped as given.
        /// </summary>
        public Devices GetDevice(string albatrosId_, string identNum_, string fabrNum_, string manufacturerId_, string medium_, string swVersion_)
        {
            if (string.IsNullOrWhiteSpace( albatrosId_) || string.IsNullOrWhiteSpace( identNum_ ) || string.IsNullOrWhiteSpace( fabrNum_ ) || string.IsNullOrWhiteSpace( manufacturerId_ )) {
                _log.WarnFormat("GetDevice: invalid parameter (albatrosId={0}, identNum={1}, fabrNum={2}, manuf={3}, medium={4}, swVersion={5} )",
                    albatrosId_ ?? "<null>", identNum_ ?? "<null>", fabrNum_ ?? "<null>", manufacturerId_ ?? "<null>", medium_ ?? "<null>", swVersion_ ?? "<null>");
                return null;
            }

            StringBuilder sb = new StringBuilder();
            // All six identity columns are matched, so a device that differs only in medium or
            // software version is not found.
            sb.AppendFormat("SELECT * FROM [{0}]", CsDevices);
            sb.AppendFormat(" WHERE {0} = {1} ", CsAlbatrosID, DatabaseUtilities.Escape(albatrosId_));
            sb.AppendFormat("   AND {0} = {1}", CsIdentificationNumber, DatabaseUtilities.Escape(identNum_));
            sb.AppendFormat("   AND {0} = {1}", CsFabrikationNumber, DatabaseUtilities.Escape(fabrNum_));
            sb.AppendFormat("   AND {0} = {1}", CsMedium, DatabaseUtilities.Escape(medium_));
            // For a house-brand code, any of the listed codes matches. Example: looking up "qds "
            // also finds a device stored as "LSE".
            if (IsBravovoManufacturer(manufacturerId_)) {
                sb.Append("   AND " + GetSqlBravovoManufacturer());
            } else {
                sb.AppendFormat("   AND devManufacturerId = {0}", DatabaseUtilities.Escape(manufacturerId_));
            }
            sb.AppendFormat("   AND devSoftwareVersion = {0}", DatabaseUtilities.Escape(swVersion_));

            // Without a database nothing is queried. MakeDevice also turns a missing row into
            // null, so no match gives null.
            if (null != MyDb)
            {
                DataRow dataRow = MyDb.GetDataRow(sb.ToString());
                Devices device = MakeDevice(dataRow);
                return device;
            }
            return null;
        }

        /// <summary>
        /// Looks up by primary key; returns null when no row matches or MyDb is null.
        /// </summary>
        public Taldetec.Api.Device.BusinessObjects.Devices GetDevice(int devId_)
        {
            // devId_ is an int, so it goes into the SQL without escaping.
            string strSQL = string.Format("SELECT * FROM [{0}] WHERE [devID] = {1}", CsDevices, devId_);

            if (null != MyDb)
            {
                DataRow dataRow = MyDb.GetDataRow(strSQL);
                Devices device = MakeDevice(dataRow);
                return device;
            }
            return null;
        }

        public Taldetec.Api.Device.BusinessObjects.Devices GetDeviceWithIdent(int identId_)
        {
            // identId_ is compared as a number against the identification number column.
            string strSQL = string.Format("SELECT * FROM [{0}] WHERE [{1}] = {2}", CsDevices, CsIdentificationNumber, identId_);

            if (null != MyDb)
            {
                DataRow dataRow = MyDb.GetDataRow(strSQL);
                Devices device = MakeDevice(dataRow);
                return device;
            }
            return null;
        }

        public IList<Devices> GetAllDevices()
        {
            // Rows come back in ascending devID order.
            string strSQL = string.Format("SELECT * FROM [{0}] ORDER BY [devID]", CsDevices);

            // Stays null when MyDb is null, while a table with no rows gives an empty list, so
            // callers see two different results for "nothing".
            IList<Devices> devices = null;
            if (null != MyDb)
            {
                DataTable dataTable = MyDb.GetDataTable(strSQL);
                devices = MakeDevices(dataTable);
            }
            return devices;
        }

        /// <summary>
        /// Returns 0 when IsDevParamOk rejects the device. The devPluginVersion column is only
        /// listed when the version is positive, so the column list and the value list must change
        /// together.
        /// </summary>
        public int InsertDevice(Devices device_)
        {
            if (!IsDevParamOk(device_, "InsertDevice")) {
                return 0;
            }

            StringBuilder sb = new StringBuilder();
            // The NewLine only breaks the statement text and does not change the SQL.
            sb.AppendFormat(" INSERT INTO {0}{1} ( {2}, ", CsDevices, Environment.NewLine, CsAlbatrosID);
            sb.AppendFormat("    {0}, ", CsIdentificationNumber);
            sb.AppendFormat("    {0}, ", CsFabrikationNumber);
            sb.Append("    devManufacturerId, ");
            sb.AppendFormat("    {0}, ", CsMedium);
            sb.Append("    devSoftwareVersion, ");
            sb.Append("    devPluginID, ");
            if (0 < device_.PluginVersion)
            {
                sb.Append("    devPluginVersion, ");
            }
            sb.Append("    devTimeStamp )");
            sb.Append(" VALUES( ");

            string albatrosId = device_.AlbatrosIdStr;
            sb.AppendFormat("    {0}, ", DatabaseUtilities.Escape(albatrosId));
            sb.AppendFormat("    {0}, ", DatabaseUtilities.Escape(device_.IdentificationNumber));
            sb.AppendFormat("    {0}, ", DatabaseUtilities.Escape(device_.FabricationNumber));
            sb.AppendFormat("    {0}, ", DatabaseUtilities.Escape(device_.ManufacturerId));
            sb.AppendFormat("    {0}, ", DatabaseUtilities.Escape(device_.Medium));
            sb.AppendFormat("    {0}, ", DatabaseUtilities.Escape(device_.SoftwareVersion));
            // A non-positive PluginId is stored as 0.
            sb.AppendFormat("    {0}, ", device_.PluginId > 0 ? device_.PluginId : 0);
            if (0 < device_.PluginVersion)
            {
                sb.AppendFormat("    {0}, ", device_.PluginVersion);
            }
            // The timestamp goes through CheckDate before being appended as the last value, and
            // the closing parenthesis ends the VALUES list.
            sb.Append("    " + DatabaseUtilities.CheckDate(device_.TimeStamp) + ") ");
            
            int lastInsertId = -1;
            try 
            {
                // The value Insert returns is written to device_.Id and returned, so the caller's
                // object carries the new id. Callers that test for a positive result treat 0 or
                // less as failure.
                lastInsertId = MyDb.Insert(sb.ToString(), true);
                device_.Id = lastInsertId;
            }
            catch (Exception exception_)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exception_);
                // Any failure is logged and rethrown as a save failure naming the entity and the
                // operation; device_.Id keeps its old value then.
                throw new TaldetecDatabaseSaveFailedException(exception_, "Device", "InsertDevice");
            }
            return lastInsertId;
        }

        /// <returns>-1 for nothing found</returns>
        public int CheckDuplicateReadOut(Devices device_)
        {
            // -1 also stands for an invalid device or a missing database, so a caller cannot tell
            // these cases from no match.
            int dupeDevId = -1;
            if (!IsDevParamOk(device_, "CheckDuplicateReadOut"))  {
                return dupeDevId;
            }

            // A read-out duplicate matches on identification number, medium, manufacturer and
            // software version; devAlbatrosID and the fabrication number are ignored. Example: a
            // stored LSE row with the same identification number, medium and software version is
            // the duplicate of a new QDS device.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SELECT * FROM [{0}]", CsDevices);
            sb.AppendFormat(" WHERE {0} = {1}", CsIdentificationNumber, DatabaseUtilities.Escape(device_.IdentificationNumber));
            sb.AppendFormat(" AND {0} = {1}", CsMedium, DatabaseUtilities.Escape(device_.Medium));
            
            if (IsBravovoManufacturer(device_.ManufacturerId)) {
                sb.Append(" AND " + GetSqlBravovoManufacturer());
            } else {
                sb.Append(" AND devManufacturerId = " + DatabaseUtilities.Escape(device_.ManufacturerId));
            }
            sb.Append(" AND devSoftwareVersion = " + DatabaseUtilities.Escape(device_.SoftwareVersion));

            if (null != MyDb)
            {
                DataRow dataRow = MyDb.GetDataRow(sb.ToString());
                Devices dupeDev = MakeDevice(dataRow);
                // Only the id of the found row is kept; the rest of the row is discarded.
                if (null != dupeDev) {
                    dupeDevId = dupeDev.Id;
                }
            }
            return dupeDevId;
        }


        public int CheckDuplicateParam(Devices device_)
        {
            // An invalid device gives -1, the same value as no match.
            if (!IsDevParamOk(device_, "CheckDuplicateParam"))  {
                return -1;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SELECT * FROM [{0}]", CsDevices);
            // Matches on fabrication number instead. Only for the IDID_REDMETERING_ABACUS plugin
            // is the identification number added as well.
            sb.AppendFormat(" WHERE {0} = {1}", CsFabrikationNumber, DatabaseUtilities.Escape(device_.FabricationNumber));
            sb.AppendFormat(" AND {0} = {1}", CsMedium, DatabaseUtilities.Escape(device_.Medium));
            // For every other plugin, two devices with the same fabrication number but different
            // identification numbers count as the same device.
            if (device_.PluginId == (int)TaldetecDeviceIds.IDID_REDMETERING_ABACUS) {
                sb.AppendFormat(" AND {0} = {1}", CsIdentificationNumber, DatabaseUtilities.Escape(device_.IdentificationNumber));
            }
            if (IsBravovoManufacturer(device_.ManufacturerId)) {
                sb.Append(" AND " + GetSqlBravovoManufacturer());
            } else {
                sb.Append(" AND devManufacturerId= " + DatabaseUtilities.Escape(device_.ManufacturerId));
            }
           
            sb.Append(" AND devSoftwareVersion = " + DatabaseUtilities.Escape(device_.SoftwareVersion));

            // Stays -1 when MyDb is null or no row comes back.
            int dupeDevId = -1;
            if (null != MyDb)
            {
                DataRow dataRow = MyDb.GetDataRow(sb.ToString());
                Devices dupeDev = MakeDevice(dataRow);
                if (null != dupeDev) {
                    dupeDevId = dupeDev.Id;
                }
            }
            return dupeDevId;
        }


        /// <summary>
        /// Returns -1 for an invalid device and 0 when MyDb is null. Otherwise it returns the
        /// number of rows removed that match all six identity fields.
        /// </summary>
        public int DeleteDevice(Devices device_)
        {
            if (!IsDevParamOk(device_, "DeleteDevice")) {
                return -1;
            }

            int nEffectedRows = 0;
            string albatrosId = device_.AlbatrosIdStr;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("DELETE FROM [{0}] ", CsDevices);
            sb.AppendFormat(" WHERE {0} = {1}", CsAlbatrosID, DatabaseUtilities.Escape(albatrosId));
            sb.AppendFormat(" AND {0} = {1}", CsIdentificationNumber, DatabaseUtilities.Escape(device_.IdentificationNumber));
            sb.AppendFormat(" AND {0} = {1}", CsFabrikationNumber, DatabaseUtilities.Escape(device_.FabricationNumber));
            sb.AppendFormat(" AND {0} = {1}", CsMedium, DatabaseUtilities.Escape(device_.Medium));

            // With a house-brand code, rows stored under any code of the group are removed when
            // the other fields match.
            if ( IsBravovoManufacturer( device_.ManufacturerId ) ) {
                sb.Append( " AND " + GetSqlBravovoManufacturer( ) );
            } else {
                sb.Append( " AND devManufacturerId= " + DatabaseUtilities.Escape( device_.ManufacturerId ) );
            }
            sb.Append(" AND devSoftwareVersion = " + DatabaseUtilities.Escape(device_.SoftwareVersion));

            if (null != MyDb)
            {
                lock(_lockObj)
                {
                    // MyDb.Update runs the DELETE, and its result is returned as the row count.
                    nEffectedRows = MyDb.Update(sb.ToString());
                }
            }

            return nEffectedRows;
        }

        /// <summary>
        /// Returns 0 if the device is invalid or the update throws; otherwise it returns
        /// device_.Id, even when no row had that id.
        /// </summary>
        public int UpdateDevice(Devices device_)
        {
            if (!IsDevParamOk(device_, "UpdateDevice")) {
                return 0;
            }

            // All identity columns are overwritten from device_, so an update can change the
            // values later duplicate checks match on.
            string strSQL = string.Format("UPDATE [{0}] SET {1} = {2}, {3} = {4}, {5} = {6},  {7} = {8}{9}", 
                CsDevices, CsAlbatrosID, DatabaseUtilities.Escape(device_.AlbatrosIdStr), CsIdentificationNumber, DatabaseUtilities.Escape(device_.IdentificationNumber),
                CsFabrikationNumber, DatabaseUtilities.Escape(device_.FabricationNumber), CsMedium, DatabaseUtilities.Escape(device_.Medium), Environment.NewLine );
            strSQL += "    , devManufacturerId = " + DatabaseUtilities.Escape(device_.ManufacturerId) + Environment.NewLine;
            strSQL += "    , devSoftwareVersion = " + DatabaseUtilities.Escape(device_.SoftwareVersion) + Environment.NewLine;

            // A non-positive PluginId leaves the stored plugin id unchanged. A non-positive
            // PluginVersion clears the stored version to null.
            if ( 0 < device_.PluginId ) {
                strSQL += "    , devPluginID = " + device_.PluginId + Environment.NewLine;
            }
            if ( 0 < device_.PluginVersion ) {
                strSQL += "    , devPluginVersion = " + device_.PluginVersion + Environment.NewLine;
            } else {
                strSQL += "    , devPluginVersion = null " + Environment.NewLine;
            }
            strSQL += "    , devTimeStamp = " + DatabaseUtilities.CheckDate(device_.TimeStamp) + Environment.NewLine;

            // The row is chosen by device_.Id alone, so the id must be set first, from a duplicate
            // check or an earlier insert.
            strSQL += " WHERE devID = " + device_.Id;
            try
            {
                MyDb.Update(strSQL);
                return device_.Id;
            }
            catch (Exception exception_)
            {
                // Errors are logged and reported as 0 instead of being rethrown as InsertDevice
                // does.
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exception_);
                return 0;
            }
        }

        #endregion


        #region private methods

        /// <summary>
        /// Shared check for every write and duplicate lookup; methodName_ only labels the warning.
        /// </summary>
        private bool IsDevParamOk(Devices device_, string methodName_) {
            // Checked before the blank test so the warning can name which part was null.
            // SoftwareVersion is not required.
            if (null == device_ || null == device_.AlbatrosIdStr) {
                _log.WarnFormat("{0}: invalid parameter (device_{1} is <null>!)", methodName_, null == device_ ? "" : ".AlbatrosId" );
                return false;
            }
            // Whitespace-only values are rejected like empty ones.
            if (string.IsNullOrWhiteSpace(device_.AlbatrosIdStr) || string.IsNullOrWhiteSpace(device_.IdentificationNumber)
                    || string.IsNullOrWhiteSpace(device_.FabricationNumber) || string.IsNullOrWhiteSpace(device_.ManufacturerId)
                    || string.IsNullOrWhiteSpace(device_.Medium)) {
                _log.WarnFormat("{0}: invalid parameter (albatrosId={1}, identNum={2}, fabrNum={3}, manuf={4}, medium={5}, swVersion={6} )", methodName_,
                    device_.AlbatrosIdStr, device_.IdentificationNumber ?? "<null>", device_.FabricationNumber ?? "<null>", device_.ManufacturerId ?? "<null>", device_.Medium ?? "<null>", device_.SoftwareVersion ?? "<null>");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Example: " lse" becomes "LSE" and matches, while "LSX", null and blank input give false.
        /// </summary>
        private static bool IsBravovoManufacturer(string manufId_) {
            bool isBravovo = false;
            if (!string.IsNullOrWhiteSpace(manufId_)) {
                manufId_ = manufId_.Trim().ToUpperInvariant();
                if (BravovoManufacturer.Contains(manufId_)) {
                    isBravovo = true;
                }
            }
            return isBravovo;
        }

        /// <summary>
        /// Builds "( UPPER(devManufacturerId) IN ('LSE', 'QDS') )" from the list, skipping blank
        /// entries. If no entries remain it uses '' so the SQL stays valid.
        /// </summary>
        private static string GetSqlBravovoManufacturer() {
            string bravovoInSelect = string.Empty;
            foreach (string bravovoMId in BravovoManufacturer)  {
                if (string.IsNullOrWhiteSpace(bravovoMId)) {
                    continue;
                }
                if (!string.IsNullOrEmpty(bravovoInSelect)) {
                    bravovoInSelect += ", ";
                }
                bravovoInSelect += "'" + bravovoMId + "'";
            }
            if (string.IsNullOrEmpty(bravovoInSelect)) {
                bravovoInSelect = "''";
            }
            // UPPER on the column lets a stored code in any casing match, for example a row
            // holding "qds".
            return "( UPPER(devManufacturerId) IN (" + bravovoInSelect + ") )";
        }
        
        /// <summary>
        /// Gives one Devices per row in table order, and an empty table gives an empty list. A row
        /// whose devID does not parse makes MakeDevice throw, which aborts the whole list.
        /// </summary>
        private static IList<Devices> MakeDevices(DataTable dt_)
        {
            List<Devices> devices = new List<Devices>();
            foreach (DataRow row in dt_.Rows)
            {
                devices.Add(MakeDevice(row));
            }
            return devices;
        }

        /// <summary>
        /// devID must parse. Plugin id and version that are empty or not numbers become 0.
        /// </summary>
        private static Devices MakeDevice(DataRow row_)
        {
            if (row_ == null)
            {
                return null;
            }

            // int.Parse throws a FormatException when devID is empty or not a number.
            int id = int.Parse(row_[ "devID" ].ToString( ), CultureInfo.InvariantCulture);

            // A DBNull column turns into an empty string through ToString, so these string fields
            // are never null here.
            string albatrosId = row_[ CsAlbatrosID ].ToString( );
            string identificationNumber = row_[ CsIdentificationNumber ].ToString( );
            string fabricationNumber = row_[ CsFabrikationNumber ].ToString( );
            string manufacturerId = row_[ "devManufacturerId" ].ToString( );
            string medium = row_[ CsMedium ].ToString( );
            string swVersion = row_[ "devSoftwareVersion" ].ToString( );
            int pluginId;
            if (!int.TryParse( row_[ "devPluginID" ].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out pluginId)) {
                pluginId = 0;
            }
            int pluginVersion;
            if (!int.TryParse(row_[ "devPluginVersion" ].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out pluginVersion)) {
                pluginVersion = 0;
            }
            // CheckDate turns the raw column value into the DateTime passed to the constructor.
            DateTime timeStamp = DatabaseUtilities.CheckDate( row_[ "devTimeStamp" ] );
            Devices device = new Devices(id, albatrosId, identificationNumber, fabricationNumber, manufacturerId, medium, swVersion, pluginId, pluginVersion, timeStamp);

            return device;
        }

        #endregion
    }
}
