/*
 * Models the data of an XML export: a header name and serial number with two device lists, plus
 * Datapoint records each holding one value with its storage number, dimension, subunit and tariff.
 * All members are plain stored values without checks.
 */
using System.Collections.Generic;

using Taldetec.Api.Export.BusinessObjects.Base;

namespace Taldetec.Api.Export.BusinessObjects.XML
{
    public class Datapoint
    {        
        private int storageNumber;
        private string value;
        private string dimension;
        private ushort subunit;
        private ushort tariff;

        /// <summary>
        /// Leaves storage number, subunit and tariff at 0 and value and dimension null.
        /// </summary>
        public Datapoint()
        {
        }
        public Datapoint(int storageNumber, string value, string dimension, 
            ushort subunit, ushort tariff)
        {
            this.storageNumber = storageNumber;
            this.value = value;
            this.dimension = dimension;
            this.subunit = subunit;
            this.tariff = tariff;
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public int StorageNumber
        {
            get { return storageNumber; }
            set { storageNumber = value; }
        }
        
        public string Dimension
        {
            get { return dimension; }
            set { dimension = value; }
        }
        
        public ushort Subunit
        {
            get { return subunit; }
            set { subunit = value; }
        }
        
        public ushort Tariff
        {
            get { return tariff; }
            set { tariff = value; }
        }
       
    }

    public class XMLData : ExportData
    {
        private string headerName;
        private string headerSerialNumber;
        /// <summary>
        /// Unlike RepData, both device lists start as null, so a caller must assign a list before
        /// adding entries.
        /// </summary>
        private IList<XMLDeviceData> xmlDeviceData = null;
        /// <summary>
        /// A separate list from DeviceData; nothing here merges the two.
        /// </summary>
        private IList<XMLDeviceData> xmlCollectorDeviceData = null;

        public string HeaderName
        {
            get { return headerName; }
            set { headerName = value; }
        }

        public string HeaderSerialNumber
        {
            get { return headerSerialNumber; }
            set { headerSerialNumber = value; }
        }

        public IList<XMLDeviceData> DeviceData
        {
            get { return xmlDeviceData; }
            set { xmlDeviceData = value; }
        }

        public IList<XMLDeviceData> CollectorDeviceData
        {
            get { return xmlCollectorDeviceData; }
            set { xmlCollectorDeviceData = value; }
        }
    }
}
