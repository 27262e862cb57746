using System;

namespace Taldetec.Api.Device.BusinessObjects
{
    /// <summary>
    /// §47 TABELLE B-22
    /// </summary>
    public class RawData: BusinessObject
    {
        #region Contructors

        /// <summary>
        /// Ctor(6)
        /// </summary>
        public RawData(int rawID_, int devID_, DateTime rawTimeStamp_, string rawData_, int rawDataType_)
        {
            InitInstance(rawID_, devID_, rawTimeStamp_, rawData_, rawDataType_) ;
        }

        /// <summary>
        /// Reading not yet stored: RawID starts at 0.
        /// </summary>
        public RawData(int devID_, DateTime rawTimeStamp_, string rawData_, int rawDataType_)
        {
            InitInstance(0, devID_, rawTimeStamp_, rawData_, rawDataType_);
        }

        /// <summary>
        /// Initialisiert Klasseninstanz
        /// </summary>
        private void InitInstance(int rawIDIn_, int devIDIn_, DateTime rawTimeStampIn_, string rawDataIn_, int rawDataTypeIn_)
        {
            RawID = rawIDIn_;
            Data = rawDataIn_;
            TimeStamp = rawTimeStampIn_;
            DevID = devIDIn_;
            DataType = rawDataTypeIn_;
        }

        #endregion

        /// <summary>
        /// Numeric type code of Data. Its meaning is not defined in this class.
        /// </summary>
        public int DataType { get; set; }

        public string Data { get; set; }

        /// <summary>
        /// letzte Änderung
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Referenz auf das Device, von dem dieses Rohdatenobjekt stammt
        /// </summary>
        public int DevID { get; set; }

        /// <summary>
        /// Primätschlüssel des Rohdatenobjektes
        /// </summary>
        public int RawID { get; set; }
    }
}
