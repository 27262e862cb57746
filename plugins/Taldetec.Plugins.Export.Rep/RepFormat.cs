/*
 * Writes a tab-separated report file from device data sets, exposed to the host as an export
 * plugin with two table formats that share one layout. The constructor builds the column
 * definitions and registers one export format per table format, using the same type key for both,
 * so ExecuteExport can look up the table format by the key it is given. ExecuteExport sets an
 * export culture, picks a code page from it, and writes a header block and then one body row per
 * logical device. CreateReportBodyFromUDFs builds each 42-column body row, filling unavailable
 * values with a fixed placeholder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Export.BusinessObjects;
using Taldetec.Api.Export.BusinessObjects.Base;
using Taldetec.Api.Export.BusinessObjects.Common;
using Taldetec.Api.Export.BusinessObjects.Rep;
using Taldetec.Api.Export.Interfaces;
using Taldetec.Api.Export.Objects;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Export.Rep
{
	using Exception = System.Exception;
	using Protocol = Taldetec.Api.Logging.Protocol;
	/// <summary>
	/// Registers this class with the plugin framework under the given display name.
	/// </summary>
	[PluginAttribute( "Rep - Export" )]
	public class RepFormat : IPluginExport, IPlugin
	{
		#region constants
		/// <summary>
		/// Column counts that CreateTableFormats copies from the language arrays;
		/// CreateReportBodyFromUDFs produces exactly 42 entries and
		/// AdapterUDFDataToHeaderExportData exactly 13, so these must change together with those
		/// methods.
		/// </summary>
		private const int CountBodyColumns = 42;
		private const int CountHeaderColumns = 13;

		/// <summary>
		/// Placeholder written into every column whose data item is missing, of the wrong type,
		/// invalid or unformattable.
		/// </summary>
		private const string InvalidUnknown = "x x x";
		#endregion

		#region private variables
		/// <summary>
		/// Filled once by InitInstance and only read afterwards, by type key, in ExecuteExport.
		/// </summary>
		internal TableFormatCollection _tableFormatCollection;
		#endregion

		#region interface implementation
		/// <summary>
		/// Assigned in InitInstance; the host checks export type keys against this list through
		/// IsExportFormatType.
		/// </summary>
		public IList<ExportFormat> ExportFormats
		{
			get;
			private set;
		}
		///<summary>
		/// Int32 is the plugin id.
		///</summary>
		public int Id
		{
			get { return ( 50 ); }
		}
		///<summary>
		/// Int32 is the plugin interface version.
		///</summary>
		public int InterfaceVersion
		{
			get { return 1; }
		}
		///<summary>
		/// Int32 is the plugin version.
		///</summary>
		public int PluginVersion
		{
			get { return 1; }
		}
		///<summary>
		/// EPluginType is the plugin type.
		///</summary>
		public EPluginType PluginType
		{
			get { return EPluginType.Export; }
		}
		///<summary>
		/// Boolean availability of the plugin.
		///</summary>
		public bool IsAvailable
		{
			get { return true; }
		}
		///<summary>
		/// String name of the device.
		///</summary>
		public string DeviceName
		{
			// RepFormat does not override ToString, so this yields the full type name.
			get { return ( ToString() ); }
		}
		///<summary>
		/// String description.
		///</summary>
		public string Description
		{
			get { return ( "RepFormat export plugin" ); }
		}
		#endregion

		#region ctor
		public RepFormat()
		{
			InitInstance();
		}
		#endregion

		#region methods
		#region implementation of IPluginExport
		/// <summary>
		/// Delegates the key check to the shared helper, which compares against the formats
		/// registered in InitInstance.
		/// </summary>
		public bool IsExportFormatType(String exportTypeKey_)
		{
			return ExportPluginFunctions.IsExportFormatType( exportTypeKey_, ExportFormats );
		}
		/// <summary>
		/// Returns the number of body rows written; with an empty path, empty key or null data it
		/// writes nothing and returns 0.
		/// </summary>
		public int ExecuteExport(String storePath_, String exportTypeKey_, IList<DeviceDataItemsSet> expData_)
		{
			if(string.IsNullOrEmpty( storePath_ ) == true ||
				string.IsNullOrEmpty( exportTypeKey_ ) == true ||
				expData_ == null)
			{
				return 0;
			}
			int countOfDataRows = 0;

            // Switches to the export culture, which is restored on both the normal and the
            // exception path below.
            CultureInfo exportCulture = DataFormatFunctions.SetExportCulture();
            try
			{
                Encoding encoding;
                // Chooses a Windows code page from the culture name prefix: cs and sl give 1250,
                // el 1253, lt 1257, ru 1251, tr 1254, and every other culture falls back to 1252.
                if ( exportCulture.Name.StartsWith( "cs-", StringComparison.OrdinalIgnoreCase ) == true ||
                     exportCulture.Name.StartsWith( "sl-", StringComparison.OrdinalIgnoreCase ) == true )
                {
                    encoding = Encoding.GetEncoding( 1250 );
                }
                else if ( exportCulture.Name.StartsWith( "el-", StringComparison.OrdinalIgnoreCase ) == true )
                {
                    encoding = Encoding.GetEncoding( 1253 );
                }
				else if ( exportCulture.Name.StartsWith( "lt-", StringComparison.OrdinalIgnoreCase ) == true )
                {
					encoding = Encoding.GetEncoding( 1257 );
                }
                else if ( exportCulture.Name.StartsWith( "ru-", StringComparison.OrdinalIgnoreCase ) == true )
                {
                    encoding = Encoding.GetEncoding( 1251 );
                }
                else if ( exportCulture.Name.StartsWith( "tr-", StringComparison.OrdinalIgnoreCase ) == true )
                {
                    encoding = Encoding.GetEncoding( 1254 );
                }
                else
                {
                    encoding = Encoding.GetEncoding( 1252 );
                }
                
                // The false argument overwrites an existing file rather than appending to it.
                var file = new StreamWriter( storePath_, false, encoding );

                var repData = new RepData();
				// First line: the header column titles of the table format selected by the type
				// key.
				file.WriteLine( _tableFormatCollection.FindTableFormat( exportTypeKey_ ).CreateTableHeadLine() );

				// Keeps only the text after the last backslash; for example "C:\out\a.rep" gives
				// "a.rep", and a path without a backslash gives -1 from LastIndexOf, so the whole
				// path is kept.
				var fileName = storePath_.Substring( storePath_.LastIndexOf( "\\", StringComparison.Ordinal ) + 1, storePath_.Length - storePath_.LastIndexOf( "\\", StringComparison.Ordinal ) - 1 );

				// RepData is shared with CreateReportBodyFromUDFs, which reads the HeaderType set
				// here to fill its IsA column.
				var repLineInformations = AdapterUDFDataToHeaderExportData( repData, expData_, fileName );

				var repLine = RepFormatFunctions.CreateRepLine( repLineInformations );
				//Header Report Line and Format
				file.WriteLine( repLine );
				//2 blank line
				file.WriteLine();
				// The layout is: header titles, header values, two blank lines, body titles, then
				// one line per body row.
				file.WriteLine();
				file.WriteLine( _tableFormatCollection.FindTableFormat( exportTypeKey_ ).CreateTableBodyLine() );
				// Each data set contributes one row per logical device channel.
				foreach ( var loggerData in expData_ )
				{
					// Collects the channel numbers of the non-null logical devices; a set without
					// any is exported once as logical number 0.
					var numbers = new List<int>();
					var virtualDevices = loggerData.LogicalDevicesData;
					if ( virtualDevices != null && virtualDevices.Count > 0 )
					{
						foreach ( var dataItemsChannel in virtualDevices )
						{
							if ( dataItemsChannel != null )
							{
								numbers.Add( dataItemsChannel.Channel );
							}
						}
					}
					if ( numbers.Count <= 0 )
					{
						numbers.Add( 0 );
					}
					foreach ( var logicalNumber in numbers )
					{
						// Row numbers start at 1 and run on across all data sets; rows skipped
						// with null do not use up a number, so two sets with channels 1 and 2 give
						// rows 1 to 4.
						var report = CreateReportBodyFromUDFs( repData, loggerData, countOfDataRows + 1, logicalNumber );
						if ( report != null )
						{
							//Body Report Line
							var reportRows = report.DeviceUseDataList;
							var reportLine = RepFormatFunctions.CreateRepLine( reportRows );
							file.WriteLine( reportLine );
							countOfDataRows++;
						}
					}
				}
				file.Close();
			}
			catch ( System.Exception ex )
			{
				// Wraps any failure in the framework's export exception, with the localized export
				// text as its message parameter.
				EffectTextPlaceholder parameter1 = new EffectTextPlaceholder( Taldetec.Plugins.Export.Rep.RepLanguages.Export );
				List<EffectTextPlaceholder> parameters = new List<EffectTextPlaceholder>();
				parameters.Add( parameter1 );
                DataFormatFunctions.ResetExportCulture();
                throw new TaldetecExportExecuteFailedException( ex, parameters );
			}

            DataFormatFunctions.ResetExportCulture();

            return countOfDataRows;
		}
		#endregion

		#region implementation of IPluginClientAccess
		///<summary>
		/// Init the plugin
		///</summary>
		public void InitPlugin()
		{
			// Logs the plugin identity and how many export formats InitPlugin found registered.
			var logString = String.Format(	"Init plugin: Id={0}, type={1}, Device={2}, Ver={3}, available={4}, ExportFormats={5}",
				Id, PluginType, DeviceName, PluginVersion, IsAvailable, ExportFormats.Count );

			Protocol.Write( this, logString );
		}
		/// <summary>
		/// The plugin has no form of its own.
		/// </summary>
		public Form GetPluginForm( Object presenter_ )
		{
			return( null );
		}
		public void Shutdown()
		{
		}
		#endregion
		#endregion
		#region private methods
		/// <summary>
		/// Copies exactly the first 13 header and 42 body titles; an array shorter than that throws
		/// IndexOutOfRangeException, which InitInstance catches.
		/// </summary>
		private void CreateTableFormats( TableFormatTypes tableFormatType_, string tableFormatName_, string[] headerInfos_, string[] bodyInfos_ )
		{
			var headerCols = new List<string>();
			var bodyCols = new List<string>();
			for ( int i = 0; i < CountHeaderColumns; i++ )
				headerCols.Add( headerInfos_[i] );
			for ( int i = 0; i < CountBodyColumns; i++ )
				bodyCols.Add( bodyInfos_[i] );

			TableFormat createTableFormat = new TableFormat( tableFormatType_.ToString(), tableFormatName_, headerCols, bodyCols );
			_tableFormatCollection.AddTableFormat( createTableFormat );
		}
		/// <summary>
		/// Fills the header fields of repData_ and returns them in the column order of the header
		/// line, 13 values in all.
		/// </summary>
		private IList<string> AdapterUDFDataToHeaderExportData( RepData repData_, IList<DeviceDataItemsSet> devData_, String fileName_ )
		{
			var ret = new List<string>();

			repData_.HeaderFileName = fileName_;

            // The header records the current local date and time, not a time from the device data.
            var act = new TaldetecDateTime( DateTime.Now, TaldetecDateTime.EPartsIncluded.DateTime );
			var formattedAct = DataFormatFunctions.FormatDate( act, InvalidUnknown, InvalidUnknown );
            repData_.HeaderDateRepFile = formattedAct;

			// DayOfWeek runs from Sunday as 0 to Saturday as 6, so a Wednesday is written as "3".
			repData_.HeaderWeekDay = ((ushort)(int)DateTime.Now.DayOfWeek).ToString( CultureInfo.InvariantCulture );

			formattedAct = DataFormatFunctions.FormatTime( act, InvalidUnknown, InvalidUnknown );
            repData_.HeaderTimeRepFile = formattedAct;

			// Sum of logical devices over all data sets, e.g. sets with 3 and 1 logical devices
			// give "4".
			var summaryDevCount = GetSummaryDeviceCount( devData_ );
            repData_.HeaderCountDevices = summaryDevCount.ToString( CultureInfo.InvariantCulture );
            repData_.HeaderType = ExportDataEnums.CommunicatorType.None.ToString();

			// HeaderType has just been set to None, so this block runs and fills the
			// device-specific header fields with the placeholder, the error number with "0" and
			// the version with the second entry of the export version data.
			if ( repData_.HeaderType == ExportDataEnums.CommunicatorType.None.ToString() )
			{
				var aboutSw = ExportPluginFunctions.GetExportVersionsData();
				repData_.HeaderVersion = aboutSw[1];
				repData_.HeaderDeviceNumber = InvalidUnknown;
				repData_.HeaderFabNumber = InvalidUnknown;
				repData_.HeaderOperationHours = InvalidUnknown;
				repData_.HeaderErrorNumber = "0";
				repData_.HeaderErrorDate = InvalidUnknown;
				repData_.HeaderErrorTime = InvalidUnknown;
			}

			// The order of these additions is the column order of the header line and must match
			// the 13 header titles.
			ret.Add( repData_.HeaderFileName );
			ret.Add( repData_.HeaderDeviceNumber );
			ret.Add( repData_.HeaderFabNumber );
			ret.Add( repData_.HeaderVersion );
			ret.Add( repData_.HeaderDateRepFile );
			ret.Add( repData_.HeaderWeekDay );
			ret.Add( repData_.HeaderTimeRepFile );
			ret.Add( repData_.HeaderOperationHours );
			ret.Add( repData_.HeaderErrorNumber );
			ret.Add( repData_.HeaderErrorDate );
			ret.Add( repData_.HeaderErrorTime );
			ret.Add( repData_.HeaderCountDevices );
			ret.Add( repData_.HeaderType );

			return ret;
		}
		/// <summary>
		/// Adds CountLogicalDevices of every set; the data list must not be null, which
		/// ExecuteExport checks first.
		/// </summary>
		private static int GetSummaryDeviceCount( IEnumerable<DeviceDataItemsSet> devData_ )
		{
			var deviceCount = 0;

			foreach ( var deviceData in devData_ )
			{
				deviceCount += deviceData.CountLogicalDevices;
			}
			return deviceCount;
		}
		/// <summary>
		/// Create a new data line for actual Report
		/// </summary>
		private RepDeviceData CreateReportBodyFromUDFs( RepData repData_, DeviceDataItemsSet devData_, int devNum_, int logicalDevNum_ )
		{
			// Builds one 42-column row, or returns null to skip the row when no serial number is
			// found or the device is excluded below.
			int devSerialNumber = 0;
			string devSerialNumberString = string.Empty;
			// Serial number lookup falls back from the per-channel item, to the device-wide item,
			// to the identification number of the set.
			DataItem identificationNumberDataItemInterface =
				devData_.Find( EDataItem.SerialNumber, logicalDevNum_ ) ?? //for Combidata_ M/V
				devData_.Find( EDataItem.SerialNumber ) ?? //for Tandem 300/ T210
				devData_.IdentificationNumber; //for Tandem300..for client root once

			DataItemIdentificationNumberBase dataItemIdentificationNumber = identificationNumberDataItemInterface as DataItemIdentificationNumberBase;

			if ( dataItemIdentificationNumber != null )
			{
				devSerialNumber = dataItemIdentificationNumber.ItemValue;
				devSerialNumberString = devData_.GetExportString( dataItemIdentificationNumber );
			}
			// A zero serial number means no usable identification item, so the row is skipped.
			if ( devSerialNumber == 0 )
			{
				return null;
			}
			// For this plugin id and device family, only the row for logical number 0 is written.
			if ( devData_.PluginId == 6 && (int)devData_.AlbatrosId.FamilyKnown == 523/*MCI_ALBATROS_FAMILY_VOX_12_0*/ && logicalDevNum_ > 0 )
			{
				return null;
			}

			var rep = new RepDeviceData();

			// The trailing index comments give each value's column position; columns must stay in
			// this order to match the body titles.
			rep.DeviceUseDataList.Add( devNum_.ToString( CultureInfo.InvariantCulture ) );//RepDevNum 
			String isA;
			if(repData_.HeaderType == ExportDataEnums.CommunicatorType.None.ToString())
				isA = "0";
			else
				isA = String.Empty;
			rep.DeviceUseDataList.Add( isA ); //IsA

			// Both the date and the time columns come from the log entry time; GetRepEntryDate and
			// GetRepEntryTime return the placeholder unless the item is a valid date-time item.
			var formatedText = RepFormatFunctions.GetRepEntryDate( EDataItem.LogEntryTime, logicalDevNum_, devData_, InvalidUnknown );
			rep.DeviceUseDataList.Add( formatedText );

			formatedText = RepFormatFunctions.GetRepEntryTime( EDataItem.LogEntryTime, logicalDevNum_, devData_, InvalidUnknown );
			rep.DeviceUseDataList.Add( formatedText );

			rep.DeviceUseDataList.Add( devSerialNumberString );

			var devManufacturerString = InvalidUnknown;
			// Manufacturer lookup tries the per-channel item first, then the manufacturer id of
			// the set.
			DataItem identificationManufacturerDataItemInterface =
				devData_.Find( EDataItem.Manufacturer, logicalDevNum_ ) ?? //for Climatic M/V
				devData_.ManufacturerId;//for Tandem300..for client root once

			DataItemManufacturerBase dataItemManufacturer = identificationManufacturerDataItemInterface as DataItemManufacturerBase;
			if ( dataItemManufacturer != null )
			{
				devManufacturerString = dataItemManufacturer.ItemValue.ToManufacturerId().ToString( CultureInfo.InvariantCulture );
			}
			rep.DeviceUseDataList.Add( devManufacturerString ); //rep.DeviceUseDataList[5]

			var devMode = devData_.Find( EDataItem.Mode, logicalDevNum_ ) as DataItemValueBase;
			var devModeString = devData_.GetExportString( devMode );
			rep.DeviceUseDataList.Add( devModeString ); //rep.DeviceUseDataList[6]

			var devMeasuredValue = InvalidUnknown;
			var measuredValueBase = devData_.Find( EDataItem.MeasuredValue, logicalDevNum_ ) as DataItemValueBase;

			if ( measuredValueBase != null )
			{
				var tmpDevMeasuredValueString = devData_.GetExportString( measuredValueBase );
				devMeasuredValue = DataFormatFunctions.GetValue( measuredValueBase, tmpDevMeasuredValueString, InvalidUnknown, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devMeasuredValue ); //rep.DeviceUseDataList[7]

			var devTimeMeasuredValue = RepFormatFunctions.GetRepEntryDate( EDataItem.MaxValTime, logicalDevNum_, devData_, InvalidUnknown );
			rep.DeviceUseDataList.Add( devTimeMeasuredValue ); //rep.DeviceUseDataList[8]

			rep.DeviceUseDataList.Add( InvalidUnknown );//rep.DeviceUseDataList[9]

			// Each unit column is looked up only when its value column holds a real value, so a
			// placeholder value always gets a placeholder unit.
			var devAlarm1 = devData_.Find( EDataItem.Al1Level, logicalDevNum_ ) as DataItemValueBase;
			var devAlarm1String = InvalidUnknown;
			if ( devAlarm1 != null )
			{
				devAlarm1String = devData_.GetExportString( devAlarm1 );
				devAlarm1String = DataFormatFunctions.GetValue( devAlarm1, devAlarm1String, InvalidUnknown, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devAlarm1String ); //rep.DeviceUseDataList[10]

			var devAlarm1Unit = InvalidUnknown;
			if ( !devAlarm1String.Equals( InvalidUnknown ) && devAlarm1 != null )
			{
				devAlarm1Unit = RepUnits.GetUnit( devAlarm1.MeasureUnit, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devAlarm1Unit ); //rep.DeviceUseDataList[11]

			DataItemValueBase dataVal2;
			// Plugin ids 6 and 7 take the second alarm from the device-wide alarm set level,
			// ignoring the logical number; all others use the per-channel second alarm level.
			if ( devData_.PluginId == 6 || devData_.PluginId == 7 ) //Alarm2
				dataVal2 = devData_.Find( EDataItem.AlarmSetLevel );
			else
				dataVal2 = devData_.Find( EDataItem.Al2Level, logicalDevNum_ ) as DataItemValueBase;

			var devAlarm2 = InvalidUnknown;
			if ( dataVal2 != null )
			{
				var tmpDevAlarm2 = devData_.GetExportString( dataVal2 );
				devAlarm2 = DataFormatFunctions.GetValue( dataVal2, tmpDevAlarm2, InvalidUnknown, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devAlarm2 ); //rep.DeviceUseDataList[12]

			var devAlarm2Unit = InvalidUnknown;
			if ( devAlarm2 != InvalidUnknown && dataVal2 != null )
			{
				devAlarm2Unit = RepUnits.GetUnit( dataVal2.MeasureUnit, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devAlarm2Unit );//rep.DeviceUseDataList[13]

			// The alarm delay prefers the entry or exit delay and falls back to the alarm set
			// delay.
			dataVal2 =
				devData_.Find( EDataItem.AlarmEntryOrExitDelay, logicalDevNum_ ) as DataItemValueBase ??  //for Logos_Vox_6 
				devData_.Find( EDataItem.AlarmSetDelay, logicalDevNum_ ) as DataItemValueBase;//for DintecG4

			var devDelayAlarm = devData_.GetExportString( dataVal2 );

			rep.DeviceUseDataList.Add( devDelayAlarm ); //rep.DeviceUseDataList[14]

			var devDuration = InvalidUnknown;

			var durationInterval = devData_.Find( EDataItem.DurationInterval, logicalDevNum_ ) as DataItemValueBase;
			if ( durationInterval != null )
			{
				var tmpDevDuration = devData_.GetExportString( durationInterval );
				devDuration = DataFormatFunctions.GetValue( durationInterval, tmpDevDuration, InvalidUnknown, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devDuration ); //rep.DeviceUseDataList[15]

			var devDurationUnit = InvalidUnknown;
			if ( devDuration != InvalidUnknown && durationInterval != null )
			{
				devDurationUnit = RepUnits.GetUnit( durationInterval.MeasureUnit, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devDurationUnit ); //rep.DeviceUseDataList[16]

			// GetRepEntryDate yields the placeholder unless the operating hours item is a valid
			// date-time item.
			var devOperationHours = RepFormatFunctions.GetRepEntryDate( EDataItem.OperatingHours, logicalDevNum_, devData_, InvalidUnknown );
			rep.DeviceUseDataList.Add( devOperationHours ); //rep.DeviceUseDataList[17]

			var tmpDevOperationTime = InvalidUnknown;

			var operationalTimeDataIdList = new List<EDataItem>();
			// FillStatisticIds supplies the ids for the 17 statistic columns written further down.
			devData_.FillStatisticIds( operationalTimeDataIdList );

			var operationalTimeManufacturer = devData_.Find( EDataItem.OperatingHoursManufacturer, logicalDevNum_ ) as DataItemValueBase;
			if ( operationalTimeManufacturer != null )
			{
				tmpDevOperationTime = RepFormatFunctions.GetRepEntryDate( operationalTimeManufacturer, logicalDevNum_, devData_, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( tmpDevOperationTime );//rep.DeviceUseDataList[18]		


			tmpDevOperationTime = GetStatisticValueString( EDataItem.OperatingHoursTotalLifeTime, logicalDevNum_, devData_ );
			rep.DeviceUseDataList.Add( tmpDevOperationTime ); //rep.DeviceUseDataList[19]

			// Writes columns 20 to 36: the first statistic ids in list order, then placeholders;
			// with 5 ids that gives 5 values and 12 placeholders. The index counter runs in step
			// with memory.
			var operationalTimeIndex = 0;
			for ( var memory = 0; memory <= 16; memory++ )
			{
				if ( memory < operationalTimeDataIdList.Count )
				{
					tmpDevOperationTime = GetStatisticValueString( operationalTimeDataIdList[operationalTimeIndex++], logicalDevNum_, devData_ );
				}
				else
				{
					tmpDevOperationTime = InvalidUnknown;
				}
				rep.DeviceUseDataList.Add( tmpDevOperationTime );
			}

			// The unit column is taken from the first statistic id only, for the same logical
			// number.
			var operationalTime = devData_.Find( operationalTimeDataIdList[0], logicalDevNum_ ) as DataItemValueBase;
			var tmpDevOperationTimeValue = DataFormatFunctions.GetValue( operationalTime, null, InvalidUnknown, InvalidUnknown );

			var devOperationTimeMeasureUnit = InvalidUnknown;
			if ( tmpDevOperationTimeValue != InvalidUnknown && operationalTime != null )
			{
				devOperationTimeMeasureUnit = RepUnits.GetUnit( operationalTime.MeasureUnit, InvalidUnknown );
			}
			rep.DeviceUseDataList.Add( devOperationTimeMeasureUnit ); //rep.DeviceUseDataList[37]

			// Columns 38 to 41 are always written as placeholders, bringing the row to the 42
			// columns of CountBodyColumns.
			rep.DeviceUseDataList.Add( InvalidUnknown ); //Alarm1 Frozen Since rep.DeviceUseDataList[38]
			rep.DeviceUseDataList.Add( InvalidUnknown ); //Alarm2 Frozen Since rep.DeviceUseDataList[39]
			rep.DeviceUseDataList.Add( InvalidUnknown ); //Time Of First Alarm1 rep.DeviceUseDataList[40]
			rep.DeviceUseDataList.Add( InvalidUnknown ); //Time Of First Alarm2 rep.DeviceUseDataList[41]

			return rep;
		}
		/// <summary>
		/// Returns the formatted value of one data item for the given logical device, or the
		/// placeholder when the item is missing or not a value item.
		/// </summary>
		private static string GetStatisticValueString( EDataItem eDataItem_, int logicalDevNum_, DeviceDataItemsSet devData_ )
		{
			var someValue = InvalidUnknown;
			var someDataValue = devData_.Find( eDataItem_, logicalDevNum_ ) as DataItemValueBase;

			if ( someDataValue != null )
			{
				var tmpsomeDataValue = devData_.GetExportString( someDataValue );
				someValue = DataFormatFunctions.GetValue( someDataValue, tmpsomeDataValue, InvalidUnknown, InvalidUnknown );
			}
			return someValue;
		}
		/// <summary>
		/// Runs from the constructor; any exception is logged and not rethrown, so a failure leaves
		/// the formats that were not yet created unregistered.
		/// </summary>
		private void InitInstance()
		{
			try
			{
				//load export data
				_tableFormatCollection = new TableFormatCollection();
				//Add table formats
				CreateTableFormats( TableFormatTypes.RepOzw, RepLanguages.RepOzw, RepLanguages.RepHeaderOZWInfos, RepLanguages.RepBodyOZWInfos );
				// Both table formats are keyed by their enum name, the same key that the export
				// formats below register.
				CreateTableFormats( TableFormatTypes.RepClearText, RepLanguages.RepClearText, RepLanguages.RepHeaderClearTextInfos, RepLanguages.RepBodyClearTextInfos );
				//add exporTypeKeys
				ExportFormats = new List<ExportFormat>();
				// The export type key equals the table format key, which lets ExecuteExport find
				// the table format with FindTableFormat.
				var format = new ExportFormat( TableFormatTypes.RepClearText.ToString(), RepLanguages.RepClearText, (ushort)ExportDataFormat.Rep );
				ExportFormats.Add( format );
				format = new ExportFormat( TableFormatTypes.RepOzw.ToString(), RepLanguages.RepOzw, (ushort)ExportDataFormat.OzwRep );
				ExportFormats.Add( format );
			}
			catch ( Exception ex )
			{
				Tracker.WriteToProtocol( MethodBase.GetCurrentMethod(), ex.Message, String.Empty );
			}
		}
		#endregion
	}
}
