/*
 * Holds one device record: database Id, albatros id in text and numeric form, identification,
 * fabrication and manufacturer numbers, medium, software version, plugin id and version, and a
 * timestamp. Nine constructors cover these combinations: with or without Id (otherwise 0),
 * AlbatrosId object or string, with or without plugin version, or a DeviceListDataEventArgs. Each
 * constructor either calls InitInstance directly or chains through this(...) to the overload with
 * a plugin version, passing 0. InitInstance is the only place that derives AlbatrosIdNr from the
 * trimmed AlbatrosIdStr, so both values match only as set at construction. The record registers no
 * BusinessRule, so the inherited Validate has nothing to check.
 */
using System;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Device.BusinessObjects
{
    /// <summary>
    /// §47 TABELLE B-6
    /// </summary>
    public class Devices: BusinessObject
    {
        #region Contructors
        /// <summary>
        /// Ctor(11)
        /// </summary>
        public Devices(int devId_, AlbatrosId devAlbatrosId_, string devIdentificationNumber_, 
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_, 
                       string devSoftwareVersion_, int devPluginId_, int devPluginVersion_, 
                       DateTime devTimeStamp_)
        {
            // The AlbatrosId is converted with ToString so every path shares the string-based
            // InitInstance; a null devAlbatrosId_ throws NullReferenceException here.
            InitInstance(devId_, devAlbatrosId_.ToString(), devIdentificationNumber_, devFabrikationNumber_,
                         devManufacturerId_, devMedium_, devSoftwareVersion_, devPluginId_, devPluginVersion_, 
                         devTimeStamp_);
        }

        // inherit from first ctor
        public Devices(int devId_, AlbatrosId devAlbatrosId_, string devIdentificationNumber_,
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_, 
                       string devSoftwareVersion_, int devPluginId_, DateTime devTimeStamp_)
        :this(devId_, devAlbatrosId_, devIdentificationNumber_,devFabrikationNumber_,
                         devManufacturerId_, devMedium_, devSoftwareVersion_, devPluginId_, 0, 
                         devTimeStamp_)
        {

        }

        /// <summary>
        /// Ctor(11)
        /// </summary>
        public Devices(int devId_, string devAlbatrosIdStr_, string devIdentificationNumber_,
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_, 
                       string devSoftwareVersion_, int devPluginId_, int devPluginVersion_, 
                       DateTime devTimeStamp_)
        {
            // The string is passed on unchanged; trimming and numeric conversion happen in
            // InitInstance.
            InitInstance(devId_, devAlbatrosIdStr_, devIdentificationNumber_,
                         devFabrikationNumber_, devManufacturerId_,  devMedium_,  devSoftwareVersion_,
                         devPluginId_, devPluginVersion_, devTimeStamp_);
        }

        // inherit from first ctor
        public Devices(int devId_, string devAlbatrosIdStr_, string devIdentificationNumber_,
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_, 
                       string devSoftwareVersion_, int devPluginId_, DateTime devTimeStamp_)
            :this(devId_, devAlbatrosIdStr_, devIdentificationNumber_, devFabrikationNumber_, 
                         devManufacturerId_, devMedium_, devSoftwareVersion_, devPluginId_, 0, 
                         devTimeStamp_)
        {

        }

        /// <summary>
        /// Ctor(11)
        /// </summary>
        public Devices(AlbatrosId devAlbatrosId_, string devIdentificationNumber_,
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_,
                       string devSoftwareVersion_, int devPluginId_, int devPluginVersion_, 
                       DateTime devTimeStamp_)
        {
            // No database key is supplied, so Id starts at 0.
            InitInstance(0, devAlbatrosId_.ToString(), devIdentificationNumber_,
                         devFabrikationNumber_, devManufacturerId_, devMedium_, devSoftwareVersion_,
                         devPluginId_, devPluginVersion_, devTimeStamp_);
        }

        // inherit from first ctor
        public Devices(AlbatrosId devAlbatrosId_, string devIdentificationNumber_,
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_,
                       string devSoftwareVersion_, int devPluginId_, DateTime devTimeStamp_):this(devAlbatrosId_, 
                                   devIdentificationNumber_, devFabrikationNumber_,devManufacturerId_, devMedium_,
                         devSoftwareVersion_, devPluginId_, 0, devTimeStamp_)
        {

        }

        /// <summary>
        /// Ctor(11)
        /// </summary>
        public Devices(string devAlbatrosIdStr_, string devIdentificationNumber_,
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_, 
                       string devSoftwareVersion_, int devPluginId_, int devPluginVersion_,  
                       DateTime devTimeStamp_)
        {
            // String form without a key: Id is 0 and the text is trimmed and converted in
            // InitInstance like every other path.
            InitInstance(0, devAlbatrosIdStr_, devIdentificationNumber_, devFabrikationNumber_, 
                         devManufacturerId_, devMedium_,  devSoftwareVersion_, devPluginId_, 
                         devPluginVersion_, devTimeStamp_);
        }

        // inherit from first ctor
        public Devices(string devAlbatrosIdStr_, string devIdentificationNumber_,
                       string devFabrikationNumber_, string devManufacturerId_, string devMedium_, 
                       string devSoftwareVersion_, int devPluginId_, DateTime devTimeStamp_)
        :this(devAlbatrosIdStr_, devIdentificationNumber_, devFabrikationNumber_, devManufacturerId_,   
                         devMedium_, devSoftwareVersion_, devPluginId_, 0,  devTimeStamp_)
        {

        }

        public Devices(DeviceListDataEventArgs devLvi_)
        {
            // Every value is read from devLvi_.DeviceData, including its Id; AlbatrosIdStr is
            // trimmed and converted again in InitInstance, not copied as a number.
            InitInstance(devLvi_.DeviceData.Id, devLvi_.DeviceData.AlbatrosIdStr, 
                         devLvi_.DeviceData.IdentificationNumber, devLvi_.DeviceData.FabricationNumber,
                         devLvi_.DeviceData.ManufacturerId, devLvi_.DeviceData.Medium, devLvi_.DeviceData.SoftwareVersion, 
                         devLvi_.DeviceData.PluginId, devLvi_.DeviceData.PluginVersion, devLvi_.DeviceData.TimeStamp);
        }

        /// <summary>
        /// This is the only place that assigns the private-setter properties PluginId,
        /// SoftwareVersion, ManufacturerId, FabricationNumber and IdentificationNumber, so they are
        /// fixed after construction.
        /// </summary>
        private void InitInstance(int devId_, string devAlbatrosId_, string devIdentificationNumber_, 
                                  string devFabrikationNumber_, string devManufacturerId_, string devMedium_, 
                                  string devSoftwareVersion_, int devPluginId_, int devPluginVersion_,
                                  DateTime devTimeStamp_)
        {
            Id = devId_;
            // Trim runs before the conversion so surrounding blanks never reach ToModelVersion; a
            // null string throws NullReferenceException here.
            AlbatrosIdStr = devAlbatrosId_.Trim();
            // AlbatrosIdNr is computed from the trimmed text; the result for text the helper
            // cannot read depends on ModelVersionHelper.
            AlbatrosIdNr = ModelVersionHelper.ToModelVersion(AlbatrosIdStr);
            IdentificationNumber = devIdentificationNumber_;
            FabricationNumber = devFabrikationNumber_;
            ManufacturerId = devManufacturerId_;
            Medium = devMedium_;
            SoftwareVersion = devSoftwareVersion_;
            PluginId = devPluginId_;
            // The value is 0 for every constructor without a plugin version, because those chain
            // here with 0.
            PluginVersion = devPluginVersion_;
            TimeStamp = devTimeStamp_;
        }

        #endregion

        /// <summary>
        /// letzte Änderung
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// PluginId
        /// </summary>
        public int PluginId { get; private set; }

        /// <summary>
        /// Version des Plugins Plugins
        /// </summary>
        public int PluginVersion { get; set; }

        /// <summary>
        /// [Gerätetyp-]Softwareversion
        /// </summary>
        public string SoftwareVersion { get; private set; }

        /// <summary>
        /// Hashset der Medien
        /// </summary>
        public string Medium { get; set; }

        /// <summary>
        /// Hersteller-ID nach DLMS/DIN (Manufacturer speciffied abstract data)
        /// </summary>
        public string ManufacturerId { get; private set; }

        /// <summary>
        /// Fabrikationsnummer nach DIN
        /// </summary>
        public string FabricationNumber { get; private set; }

        /// <summary>
        /// Identifikationsnummer nach DIN §21 (Customer speciffied auxiliary data)
        /// </summary>
        public string IdentificationNumber { get; private set; }

        /// <summary>
        /// The setter is public, but assigning a new value later does not recompute AlbatrosIdNr or
        /// trim the text.
        /// </summary>
        public string AlbatrosIdStr { get; set; }

        /// <summary>
        /// Numeric form of AlbatrosIdStr, set once in InitInstance.
        /// </summary>
        public ulong AlbatrosIdNr { get; private set; }

        /// <summary>
        /// Database key; 0 when a constructor without devId_ was used.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Repräsentation des Devicesobjektes als String
        /// </summary>
        public override string ToString()
        {
            // Example: Id 42, IdentificationNumber "12345678", Medium "Water" gives "42, 12345678,
            // Water"; a null part appears as empty text because string.Format renders null as
            // empty.
            string strNull = string.Format("{0}, {1}, {2}", Id, IdentificationNumber, Medium);
            return strNull;
        }
    }
}
