/*
 * Holds a REP export as plain strings: header fields describing the file, its device and an error
 * entry, plus one list of strings per device. Nothing is validated or formatted here; callers fill
 * the strings and append RepDeviceData entries to DeviceData.
 */
using System.Collections.Generic;

using Taldetec.Api.Export.BusinessObjects.Base;


namespace Taldetec.Api.Export.BusinessObjects.Rep
{
    public class RepData : ExportData
    {
        // Header
        private string headerFileName;
        /// <summary>
        /// Header values are kept exactly as assigned, null included; no property checks format or
        /// length.
        /// </summary>
        private string headerDeviceNumber;
        private string headerFabNumber;
        private string headerDateRepFile;
        private string headerWeekDay;
        private string headerTimeRepFile;
        private string headerOperationHours;
        private string headerErrorNumber;
        private string headerErrorDate;
        private string headerErrorTime;
        private string headerCountDevices;

        private IList<RepDeviceData> repDeviceData;

        /// <summary>
        /// Starts with an empty device list so callers can add entries without assigning one.
        /// </summary>
        public RepData() {
            repDeviceData = new List<RepDeviceData>();
        }
        // Header

        public string HeaderFileName
        {
            get { return headerFileName; }
            set { headerFileName = value; }
        }
        public string HeaderDeviceNumber
        {
            get { return headerDeviceNumber; }
            set { headerDeviceNumber = value; }
        }
        public string HeaderFabNumber
        {
            get { return headerFabNumber; }
            set { headerFabNumber = value; }
        }

        public string HeaderDateRepFile
        {
            get { return headerDateRepFile; }
            set { headerDateRepFile = value; }
        }
        public string HeaderWeekDay
        {
            get { return headerWeekDay; }
            set { headerWeekDay = value; }
        }
        public string HeaderTimeRepFile
        {
            get { return headerTimeRepFile; }
            set { headerTimeRepFile = value; }
        }
        public string HeaderOperationHours
        {
            get { return headerOperationHours; }
            set { headerOperationHours = value; }
        }
        public string HeaderErrorNumber
        {
            get { return headerErrorNumber; }
            set { headerErrorNumber = value; }
        }

        public string HeaderErrorDate
        {
            get { return headerErrorDate; }
            set { headerErrorDate = value; }
        }

        public string HeaderErrorTime
        {
            get { return headerErrorTime; }
            set { headerErrorTime = value; }
        }

        public string HeaderCountDevices
        {
            get { return headerCountDevices; }
            set { headerCountDevices = value; }
        }

        /// <summary>
        /// The setter replaces the list reference and accepts null, so code adding to DeviceData
        /// after a set cannot assume a list exists.
        /// </summary>
        public IList<RepDeviceData> DeviceData
        {
            get { return repDeviceData; }
            set { repDeviceData = value; }
        }
        // Header
    }


    /// <summary>
    /// One device's share of the export, held as an ordered list of strings.
    /// </summary>
    public class RepDeviceData
    {
     
        private IList<string> deviceUseDataList;

        public RepDeviceData()
        {
            deviceUseDataList = new List<string>();
        }

        /// <summary>
        /// Same rules as DeviceData: starts empty, the setter swaps the reference and accepts null.
        /// </summary>
        public IList<string> DeviceUseDataList
        {
            get { return deviceUseDataList; }
            set { deviceUseDataList = value; }
        }

    }
}
