/*
 * Writes device readings to one XML file: a root element with a format version, a communicator
 * header, then a network element holding one device element per exported channel. ExecuteExport
 * sets the export culture, fills the shared XMLData header, then walks each data set's channels
 * and calls WriteDevice. WriteDevice builds an XMLDeviceData through CreateReportBodyFromUDFs and
 * writes it with the Write helpers in a fixed element order. Channels for which no body can be
 * built are skipped and not counted. The culture is reset on both the normal and the failure path,
 * and any error is rethrown as an export failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Taldetec.Api.Common;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Export.BusinessObjects;
using Taldetec.Api.Export.BusinessObjects.Base;
using Taldetec.Api.Export.BusinessObjects.Common;
using Taldetec.Api.Export.BusinessObjects.XML;
using Taldetec.Api.Export.Interfaces;
using Taldetec.Api.Export.Objects;
using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;

namespace Taldetec.Plugins.Export.Xml
{
    using Protocol = Taldetec.Api.Logging.Protocol;
    /// <summary>
    /// Export plugin for XML 1.1.
    /// </summary>
    [Plugin("Xml1.1 - Export")]
    public class XmlFormat : IPluginExport
    {
        #region Constants

        /// <summary>
        /// Text passed to DataFormatFunctions for a value it reports as invalid; the code also
        /// writes it directly where it decides a value is invalid. The date and time variants below
        /// serve date and time fields the same way.
        /// </summary>
        private const string Invalid = "x x x";
        private const string InvalidDate = "--.--.--";
        private const string InvalidTime = "--:--:--";
        /// <summary>
        /// Text for fields the device data does not supply; it is also compared against formatted
        /// values to decide whether a unit is looked up.
        /// </summary>
        private const string Unknown = "";
        private const string DefaultValue = "0";

        /// <summary>
        /// Key of this plugin's only export format; IsExportFormatType matches callers' keys
        /// against the ExportFormats list built from it.
        /// </summary>
        private const string XmlTypeKey = "XML_11";

        #endregion
        #region Properties

        // IPlugin

        public int Id
        {
            get
            {
                return (int)EPluginId.ExportXml11;
            }
        }

        public int InterfaceVersion
        {
            get
            {
                return 1;
            }
        }

        public int PluginVersion
        {
            get
            {
                return 1;
            }
        }

        public EPluginType PluginType
        {
            get
            {
                return EPluginType.Export;
            }
        }

        public bool IsAvailable
        {
            get
            {
                return true;
            }
        }

        public String DeviceName
        {
            get
            {
                // ToString is not overridden in this class, so this yields the full type name.
                return ToString();
            }
        }

        public string Description
        {
            get
            {
                return "XML export plugin";
            }
        }

        /// <summary>
        /// Filled once by InitInstance from the constructor; IsExportFormatType and InitPlugin read
        /// it.
        /// </summary>
        public IList<ExportFormat> ExportFormats { get; private set; }

        #endregion
        #region Methods

        //--- Public Methods ---
        public XmlFormat()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            try
            {
                // Reading XmlLanguage here runs its static constructor, which loads the localized
                // format label. A failure is logged rather than thrown, and ExportFormats is then
                // not assigned.
                this.ExportFormats = new List<ExportFormat>()
                {
                    new ExportFormat(XmlTypeKey, XmlLanguage.XML11, XmlLanguage.SortOrder)
                };
            }
            catch (System.Exception exc)
            {
                Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), exc.Message, string.Empty);
            }
        }

        public bool IsExportFormatType(string expTypeKey_)
        {
            return ExportPluginFunctions.IsExportFormatType(expTypeKey_, this.ExportFormats);
        }

        public int ExecuteExport(string storePath_, string expTypeKey_, IList<DeviceDataItemsSet> expData_)
        {
            // Returns 0 without creating a file when the path, the format key or the data list is
            // missing; after this check the key is not read again.
            if ((string.IsNullOrEmpty(storePath_)) || (string.IsNullOrEmpty(expTypeKey_)) || (expData_ == null))
                return 0;

            int exportedDevices = 0;

            // SetExportCulture and ResetExportCulture bracket the whole write, and both the catch
            // block and the normal end call the reset.
            DataFormatFunctions.SetExportCulture();

            try
            {
                // The true argument makes the encoding emit a UTF-8 byte order mark at the start
                // of the file.
                var enc = new UTF8Encoding(true);
                var xw = new XmlTextWriter(storePath_, enc);
                xw.IndentChar = '\t';
                xw.Indentation = 1;
                xw.Formatting = Formatting.Indented;

                XMLData xmlData = new XMLData();

                // The XML declaration is written by hand as a processing instruction; the 1.1
                // written next is the format version inside the document, not the XML version.
                xw.WriteProcessingInstruction("xml", "version='1.0' standalone='yes'");
                xw.WriteStartElement("siemeca");
                xw.WriteElementString("siemeca-xml-version", "1.1");

                // The header has to be filled before WriteCommunicator writes it, and
                // CreateReportBodyFromUDFs later reads its HeaderType to set subnet and receiver.
                AdapterUDFDataToCommunicator(xmlData);
                WriteCommunicator(xw, xmlData);

                // Everything goes into a single network element with the fixed number 1.
                xw.WriteStartElement("network");
                xw.WriteStartAttribute("nr");
                xw.WriteString("1");
                xw.WriteEndAttribute();

                foreach (var devData in expData_)
                {
                    // Collects the channel of each logical device in this set; null entries are
                    // skipped.
                    var logicalDevices = new List<int>();
                    var logicalDevicesData = devData.LogicalDevicesData;
                    if (logicalDevicesData != null)
                    {
                        foreach (var logDevData in logicalDevicesData)
                        {
                            if (logDevData != null)
                                logicalDevices.Add(logDevData.Channel);
                        }
                    }

                    // A set without logical device data is still exported once, as channel 0.
                    if (logicalDevices.Count <= 0)
                        logicalDevices.Add(0);          // --> first logical device

                    // Each channel becomes its own device element, and the nr attribute counts
                    // only devices actually written. For example, with three channels where the
                    // second has no identification number, the first is written as nr 1, the
                    // second is skipped, and the third is written as nr 2.
                    foreach (var logicalDev in logicalDevices)
                    {
                        bool ok = WriteDevice(devData, xmlData, xw, logicalDev, exportedDevices + 1, "measuredev");
                        if (ok) exportedDevices++;
                    }
                }

                xw.WriteEndElement();
                xw.Flush();
                xw.Close();

            }
            catch (System.Exception ex)
            {
                // Any failure while writing is rethrown as an export failure, carrying the
                // localized export text as its placeholder, after the culture has been reset.
                EffectTextPlaceholder ph1 = new EffectTextPlaceholder(XmlLanguage.Export);

                List<EffectTextPlaceholder> phl = new List<EffectTextPlaceholder>();
                phl.Add(ph1);

                DataFormatFunctions.ResetExportCulture();

                throw new TaldetecExportExecuteFailedException(ex, phl);
            }

            DataFormatFunctions.ResetExportCulture();

            return exportedDevices;
        }

        public void InitPlugin()
        {
            string note = string.Format("Init plugin: Id={0}, type={1}, Device={2}, Ver={3}, available={4}, ExportFormats={5}",
                                        this.Id, this.PluginType, this.DeviceName, this.PluginVersion, this.IsAvailable, this.ExportFormats.Count);

            Protocol.Write(this, note);
        }

        public Form GetPluginForm(object presenter_)
        {
            // The plugin has no form, so callers receive null.
            return null;
        }

        /// <summary>
        /// The writer is local to ExecuteExport, so nothing is held between exports.
        /// </summary>
        public void Shutdown()
        {
        }

        #endregion
        #region Private Methods

        private void AdapterUDFDataToCommunicator(XMLData xmlData_)
        {
            // The type is set to IAGateway just before the check, so the branch always runs. It
            // takes the name from entry 0 and the version from entry 2 of GetExportVersionsData
            // and leaves the serial number empty.
            xmlData_.HeaderType = ExportDataEnums.CommunicatorType.IAGateway.ToString();

            if (xmlData_.HeaderType == ExportDataEnums.CommunicatorType.IAGateway.ToString())
            {
                // get export format versions and host name
                string[] exportVersionsData = ExportPluginFunctions.GetExportVersionsData();

                xmlData_.HeaderName = exportVersionsData[0];
                xmlData_.HeaderVersion = exportVersionsData[2];
                xmlData_.HeaderSerialNumber = string.Empty;
            }
        }

        /// <summary>
        /// Builds the field values and the datapoint list for one channel of a device, or returns
        /// null so that WriteDevice skips the channel. Most fields look up their item on the given
        /// channel first and fall back as shown; a field whose item is missing keeps the Unknown
        /// text.
        /// </summary>
        private XMLDeviceData CreateReportBodyFromUDFs(XMLData xmlData_, DeviceDataItemsSet devData_, int logicalDevNum_)
        {
            #region Identification number

            int identNum = 0;
            string exportIdentificationNumber = string.Empty;

            // The identification number is looked up on this channel, then in the whole
            // collection, then through the set's IdentificationNumber property.
            var idNum = devData_.Find(EDataItem.IdentificationNumber, logicalDevNum_);

            if (idNum == null)
            {
                idNum = ((DataItemCollection)devData_).Find(EDataItem.IdentificationNumber);

                if (idNum == null)
                    idNum = devData_.IdentificationNumber;
            }

            // If the item found is not an identification-number item, identNum stays 0 and the
            // channel is skipped.
            var idNumInt = idNum as DataItemIdentificationNumberBase;
            if (idNumInt != null)
            {
                identNum = idNumInt.ItemValue;
                exportIdentificationNumber = devData_.GetExportString(idNumInt);
            }

            if (identNum == 0)
            {
                // No valid ID number can be found.
                return null;
            }

            #endregion
            #region Mainication data sub-device

            // For DeviceJoanaLit devices of family 523 only channel 0 is exported; higher channels
            // return null and are not counted.
            if (devData_.PluginId == (int)Taldetec.Api.Common.EPluginId.DeviceJoanaLit &&
                (int)devData_.AlbatrosId.FamilyKnown == 523 &&
                logicalDevNum_ > 0)
            {
                // Main communication data is located only at first sub-device, no second sub-device to export

                return null;
            }

            #endregion
            XMLDeviceData xmlDeviceData = new XMLDeviceData();

            #region FabNr

            xmlDeviceData.FabNumber = "";

            // Lookup order: fabrication number on this channel, its MBus variant on this channel,
            // then both across the whole collection, then the set's FabricationNumber property. An
            // item of any other type leaves FabNumber empty.
            var fabNrId = devData_.Find(EDataItem.FabricationNumber, logicalDevNum_) ??
                          devData_.Find(EDataItem.FabricationNumberMBus, logicalDevNum_) ??
                          ((DataItemCollection)devData_).Find(EDataItem.FabricationNumber) ??
                          ((DataItemCollection)devData_).Find(EDataItem.FabricationNumberMBus);

            if (fabNrId == null)
                fabNrId = devData_.FabricationNumber;

            if (fabNrId is DataItemFabricationNumberBase)
            {
                string exportFabricationNumber = devData_.GetExportString(fabNrId as DataItemFabricationNumberBase);
                xmlDeviceData.FabNumber = DataFormatFunctions.GetValue(fabNrId as DataItemFabricationNumberBase, exportFabricationNumber, Invalid, Unknown);
            }

            #endregion
            #region Model version

            xmlDeviceData.Model = "";

            // The model is taken only when the version text is non-empty.
            if (devData_.ModelVersion != null)
            {
                string modelVersionString = devData_.ModelVersion.ItemValue;

                if (!string.IsNullOrEmpty(devData_.ModelVersion.ItemValue))
                {
                    xmlDeviceData.Model = modelVersionString;
                }
            }

            #endregion
            #region Paramset

            // The parameter set comes from ProgramingModeId, or from ModelPara when that item is
            // not on this channel.
            var dataItemValueBase = devData_.Find(EDataItem.ProgramingModeId, logicalDevNum_) as DataItemValueBase;

            if (dataItemValueBase == null)
                dataItemValueBase = devData_.Find(EDataItem.ModelPara, logicalDevNum_) as DataItemValueBase;

            var exportString = devData_.GetExportString(dataItemValueBase);
            xmlDeviceData.Paramset = DataFormatFunctions.GetValue(dataItemValueBase, exportString, Invalid, Unknown);
            
            #endregion
            #region Hours on

            dataItemValueBase = devData_.Find(EDataItem.AggregatedOperatingTime, logicalDevNum_) as DataItemValueBase;
            xmlDeviceData.Hourson = Unknown;

            if (dataItemValueBase != null)
            {
                var exportString2 = devData_.GetExportString(dataItemValueBase);
                xmlDeviceData.Hourson = DataFormatFunctions.GetValue(dataItemValueBase, exportString2, Invalid, Unknown);
            }

            #endregion
            #region Error flags

            // Error flags and power status are always written as Unknown.
            xmlDeviceData.Errorflags = Unknown;

            #endregion
            #region Error date

            // A missing item or a value that is not a TaldetecDateTime hands FormatDate null.
            dataItemValueBase = devData_.Find(EDataItem.ErrorDateMBus, logicalDevNum_) as DataItemValueBase;

            TaldetecDateTime taldetecDateTime = null;

            if (dataItemValueBase != null)
            {
                taldetecDateTime = dataItemValueBase.Value as TaldetecDateTime;
            }

            xmlDeviceData.ErrorDate = DataFormatFunctions.FormatDate(taldetecDateTime, InvalidDate, Unknown);

            #endregion
            #region Measured date + time

            dataItemValueBase = devData_.Find(EDataItem.DateTimeMBus, logicalDevNum_) as DataItemValueBase;

            // An item flagged invalid writes the dash placeholders directly. When there is no
            // DateTimeMBus item, Date and Time are not assigned here.
            if (dataItemValueBase != null)
            {
                if (!dataItemValueBase.Valid)
                {
                    xmlDeviceData.Date = InvalidDate;
                    xmlDeviceData.Time = InvalidTime;
                }
                else
                {
                    taldetecDateTime = dataItemValueBase.Value as TaldetecDateTime;

                    xmlDeviceData.Date = DataFormatFunctions.FormatDate(taldetecDateTime, InvalidDate, Unknown);
                    xmlDeviceData.Time = DataFormatFunctions.FormatTime(taldetecDateTime, InvalidTime, Unknown);
                }
            }

            #endregion
            #region Sub net, receiver

            // AdapterUDFDataToCommunicator always sets this header type, so subnet and receiver
            // are written as 0.
            if (xmlData_.HeaderType == ExportDataEnums.CommunicatorType.IAGateway.ToString())
            {
                xmlDeviceData.Subnet = "0";
                xmlDeviceData.Receiver = "0";
            }

            #endregion
            #region PowerStatus

            xmlDeviceData.PowerStatus = Unknown;

            #endregion
            #region IdentNr

            // idNumString is scratch text reused below for status, signature and the formatted
            // dates, and its last value decides the statistics branch further down.
            string idNumString = string.Empty;

            // Reuses the identification item and export string found at the top of the method.
            xmlDeviceData.Identnr = DataFormatFunctions.GetValue(idNumInt,
                                                                 exportIdentificationNumber,
                                                                 Invalid,
                                                                 Unknown);

            #endregion
            #region Manufact

            xmlDeviceData.Manufact = Unknown;

            // The manufacturer comes from this channel, else from the set's ManufacturerId. It is
            // converted to a numeric id and written in invariant culture.
            var manId = devData_.Find(EDataItem.ManufacturerMBus, logicalDevNum_) as DataItemManufacturerBase;

            if (manId == null)
                manId = devData_.ManufacturerId;

            if (manId != null)
            {
                ushort manufacturerId = Convertor.ToManufacturerId(manId.ItemValue);
                xmlDeviceData.Manufact = manufacturerId.ToString(CultureInfo.InvariantCulture);
            }

            #endregion
            #region Version

            xmlDeviceData.Version = Unknown;

            dataItemValueBase = devData_.Find(EDataItem.VersionOnBusMBus, logicalDevNum_) as DataItemValueBase;

            if (dataItemValueBase != null)
            {
                var exportString3 = devData_.GetExportString(dataItemValueBase);
                xmlDeviceData.Version = DataFormatFunctions.GetValue(dataItemValueBase, exportString3, Invalid, Unknown);
            }

            #endregion
            #region Device type

            xmlDeviceData.DevType = Unknown;

            // The device type falls back to the Class item when there is no MBus device type on
            // this channel.
            dataItemValueBase = devData_.Find(EDataItem.DeviceTypeMBus, logicalDevNum_) as DataItemValueBase;

            if (dataItemValueBase == null)
                dataItemValueBase = devData_.Find(EDataItem.Class, logicalDevNum_) as DataItemValueBase;

            if (dataItemValueBase != null)
            {
                var exportString4 = devData_.GetExportString(dataItemValueBase);
                xmlDeviceData.DevType = DataFormatFunctions.GetValue(dataItemValueBase, exportString4, Invalid, Unknown);
            }

            #endregion
            #region Access number

            dataItemValueBase = devData_.Find(EDataItem.AccessNumber, logicalDevNum_) as DataItemValueBase;
            xmlDeviceData.Accessnr = Unknown;

            if (dataItemValueBase != null)
            {
                var exportString5 = devData_.GetExportString(dataItemValueBase);
                xmlDeviceData.Accessnr = DataFormatFunctions.GetValue(dataItemValueBase, exportString5, Invalid, Unknown);
            }

            #endregion
            #region Status

            dataItemValueBase = devData_.Find(EDataItem.StatusMBus, logicalDevNum_) as DataItemValueBase;
            idNumString = Unknown;

            if (dataItemValueBase != null)
            {
                var exportString6 = devData_.GetExportString(dataItemValueBase);
                idNumString = DataFormatFunctions.GetValue(dataItemValueBase, exportString6, Invalid, Unknown);
            }

            xmlDeviceData.Status = idNumString;

            #endregion
            #region Signature

            dataItemValueBase = devData_.Find(EDataItem.SignatureMBus, logicalDevNum_) as DataItemValueBase;
            idNumString = Unknown;

            if (dataItemValueBase != null)
            {
                var exportString7 = devData_.GetExportString(dataItemValueBase);
                idNumString = DataFormatFunctions.GetValue(dataItemValueBase, exportString7, Invalid, Unknown);
            }

            xmlDeviceData.Signature = idNumString;

            #endregion
            #region Storage number and value 0: Volume (or value specified at location 0 of data group 3, Data blocks 2 and 3)

            // The module and water plugins (6, 7) keep their volume as the device-wide actual
            // consumption value, as the REP export finds it.
            if (devData_.PluginId == 6 || devData_.PluginId == 7)
                dataItemValueBase = ((DataItemCollection)devData_).Find(EDataItem.mbusVolumeActual);
            else
                dataItemValueBase = devData_.Find(EDataItem.VolumeMBus, logicalDevNum_) as DataItemValueBase;

            // When no volume item is found, the collection-wide EnergyMBus item fills storage
            // number 0 instead.
            if (dataItemValueBase == null)
            {
                dataItemValueBase = ((DataItemCollection)devData_).Find(EDataItem.EnergyMBus);
            }

            if (dataItemValueBase != null)
            {
                var exportString9 = devData_.GetExportString(dataItemValueBase);
                string wert = DataFormatFunctions.GetValue(dataItemValueBase, exportString9, Invalid, Unknown);
                string einheit = Invalid;

                // A unit is looked up only for a real value; otherwise the dimension stays
                // Invalid.
                if (!wert.Equals(Invalid) && !wert.Equals(Unknown))
                {
                    einheit = XmlUnits.GetUnit(dataItemValueBase.MeasureUnit, Invalid);
                }

                Datapoint datapoint = new Datapoint(0, wert, einheit, 0, 0);        // -> Subunit/tariff unknown
                xmlDeviceData.DataPoints.Add(datapoint);
            }

            #endregion
            #region Storage number and value 1: Volume at time of cut-off 

            // The cut-off value and the cut-off date are both read from this channel.
            dataItemValueBase = devData_.Find(EDataItem.LastClosingVolume, logicalDevNum_) as DataItemValueBase;
            var dataItemDateTime = devData_.Find(EDataItem.LastClosingDate, logicalDevNum_) as DataItemDateTime;

            if (dataItemValueBase != null)
            {
                var exportString10 = devData_.GetExportString(dataItemValueBase);
                string wert = Invalid;
                string einheit = Invalid;

                // The cut-off volume is written only when a valid LastClosingDate exists;
                // otherwise storage 1 carries Invalid as both value and dimension.
                if (dataItemDateTime != null && dataItemDateTime.Valid)
                {
                    wert = DataFormatFunctions.GetValue(dataItemValueBase, exportString10, Invalid, Unknown);

                    if (!wert.Equals(Invalid) && !wert.Equals(Unknown))
                    {
                        einheit = XmlUnits.GetUnit(dataItemValueBase.MeasureUnit, Invalid);
                    }
                }

                Datapoint datapoint = new Datapoint(1, wert, einheit, 0, 0);        // -> Subunit/tariff unknown
                xmlDeviceData.DataPoints.Add(datapoint);
            }

            #endregion
            #region Storage number and value 1: Cut-off date

            // Storage 1 is used again for the date. Its dimension becomes Dimension.Date only when
            // the formatted date is not the dash placeholder, and stays Dimension.ErrorDate
            // otherwise.
            if (dataItemDateTime != null)
            {
                taldetecDateTime = dataItemDateTime.ItemValue;

                idNumString = DataFormatFunctions.FormatDate(taldetecDateTime, InvalidDate, Unknown);
                string date = Dimension.ErrorDate;

                if (idNumString != InvalidDate)
                {
                    date = Dimension.Date;
                }

                Datapoint datapoint = new Datapoint((int)Enums.StorageNumbers.CutOffValue, idNumString, date, 0, 0);
                xmlDeviceData.DataPoints.Add(datapoint);
            }

            #endregion
            #region Storage number 2..n: statistics before cut-off

            var statisticIds = new List<EDataItem>();
            devData_.FillStatisticIds(statisticIds);

            // Statistic slots are numbered downward from the count plus 8. For example, three
            // statistic ids start at 11.
            int storageNumber = statisticIds.Count + (int)Enums.StorageNumbers.FirstStatisticValue;

            var lastCommitedBillingDataInt = devData_.Find(EDataItem.NumberOfPredecessorRecordings, 
                                                           logicalDevNum_) as DataItemDateTime;

            // The predecessor-recording date, when present, is written at the top slot.
            if (lastCommitedBillingDataInt != null)
            {
                storageNumber = statisticIds.Count + (int)Enums.StorageNumbers.FirstStatisticValue;

                taldetecDateTime = lastCommitedBillingDataInt.ItemValue;
                idNumString = DataFormatFunctions.FormatDate(taldetecDateTime, InvalidDate, Unknown);
                string date2 = Dimension.ErrorDate;

                if (idNumString != InvalidDate)
                {
                    date2 = Dimension.Date;
                }

                Datapoint datapoint = new Datapoint(storageNumber, idNumString, date2, 0, 0);
                xmlDeviceData.DataPoints.Add(datapoint);
            }

            int validValues = 0;

            dataItemValueBase = devData_.Find(EDataItem.StatisticsStartDate, logicalDevNum_) as DataItemValueBase;

            // idNumString still holds the latest formatted text: the predecessor date if found,
            // else the cut-off date, else the signature value. Only the dash date placeholder
            // sends this to the invalid branch.
            if (idNumString != InvalidDate)
            {
                var exportString12 = devData_.GetExportString(dataItemValueBase);
                idNumString = DataFormatFunctions.GetValue(dataItemValueBase, exportString12, Invalid, Unknown);
                string einheit = Invalid;

                if (!idNumString.Equals(Invalid) && !idNumString.Equals(Unknown))
                {
                    if (dataItemValueBase != null)
                        einheit = XmlUnits.GetUnit(dataItemValueBase.MeasureUnit, Invalid);
                }

                Datapoint datapoint = new Datapoint(storageNumber, idNumString, einheit, 0, 0);
                xmlDeviceData.DataPoints.Add(datapoint);
            }
            else
            {
                // write invalid due to invalid predecessor storage date
                xmlDeviceData.DataPoints.Add(new Datapoint(storageNumber, Invalid, Invalid, 0, 0));
            }

            // The start-date slot counts as one value whether or not it is valid, and the later
            // statistics take the next lower numbers.
            storageNumber--;
            validValues++;

            for (int i = 0; i < statisticIds.Count; i++)
            {
                // Statistic items missing on this channel are skipped and use up no number. With
                // three ids all present, they get 10, 9 and 8 after the start date at 11.
                dataItemValueBase = devData_.Find(statisticIds[i], logicalDevNum_) as DataItemValueBase;

                if (dataItemValueBase != null)
                {
                    var exportString13 = devData_.GetExportString(dataItemValueBase);
                    idNumString = DataFormatFunctions.GetValue(dataItemValueBase,
                                                               exportString13,
                                                               Invalid,
                                                               Unknown);

                    string einheit = Invalid;

                    if (!idNumString.Equals(Invalid) && !idNumString.Equals(Unknown))
                    {
                        einheit = XmlUnits.GetUnit(dataItemValueBase.MeasureUnit, Invalid);
                    }

                    var datapoint = new Datapoint(storageNumber, idNumString, einheit, 0, 0);
                    xmlDeviceData.DataPoints.Add(datapoint);

                    storageNumber--;
                    validValues++;
                }
            }

            #endregion
            #region Storage number 8

            // Writes the count of statistic datapoints written, including the start-date slot, as
            // the block size. In the example above that is 4.
            var dataPoint = new Datapoint((int)Enums.StorageNumbers.FirstStatisticValue,
                                          validValues.ToString(CultureInfo.InvariantCulture),
                                          Dimension.StorageBlockSize,
                                          0,
                                          0);
            xmlDeviceData.DataPoints.Add(dataPoint);

            #endregion
            #region Storage number 8: Month profile archive interval

            // A second storage 8 datapoint always records a one-month archive interval.
            var datapoint2 = new Datapoint((int)Enums.StorageNumbers.FirstStatisticValue,
                                           "1",
                                           Dimension.StorageIntervalMo,
                                           0,
                                           0);
            xmlDeviceData.DataPoints.Add(datapoint2);

            #endregion

            return xmlDeviceData;
        }

        /// <summary>
        /// Writes one device element named devTagName_ with its nr attribute, the general fields,
        /// the fixed data header, then the datapoints in list order. Returns false without writing
        /// anything when no body could be built.
        /// </summary>
        private bool WriteDevice(DeviceDataItemsSet devDataItemsSet_,
                                 XMLData xmlData_,
                                 XmlWriter xmlWriter_,
                                 int logicalDevNum_,
                                 int numOfDev_,
                                 string devTagName_)
        {
            // Fill the data of one device
            XMLDeviceData deviceData = CreateReportBodyFromUDFs(xmlData_, devDataItemsSet_, logicalDevNum_);

            // Check if at least identification number data has been found. 
            // Otherwise the device is ignored while running export.

            if (deviceData == null)
                return false;                           // no identification number for current device found

            xmlWriter_.WriteStartElement(devTagName_);
            xmlWriter_.WriteStartAttribute("nr");
            xmlWriter_.WriteString(numOfDev_.ToString(CultureInfo.InvariantCulture));
            xmlWriter_.WriteEndAttribute();

            WriteMeasureGenerally(xmlWriter_, deviceData);
            WriteFixedDataHeader(xmlWriter_, deviceData);

            foreach (Datapoint data in deviceData.DataPoints)
            {
                WriteDataPoint(xmlWriter_, data);
            }

            xmlWriter_.WriteEndElement();

            return true;
        }

        private void WriteCommunicator(XmlWriter xmlWriter_, XMLData xmlData_)
        {
            // Writes the header fields prepared by AdapterUDFDataToCommunicator in a fixed order.
            xmlWriter_.WriteStartElement("communicator");
            xmlWriter_.WriteElementString("name", xmlData_.HeaderName);
            xmlWriter_.WriteElementString("type", xmlData_.HeaderType);
            xmlWriter_.WriteElementString("version", xmlData_.HeaderVersion);
            xmlWriter_.WriteElementString("serialnr", xmlData_.HeaderSerialNumber);
            xmlWriter_.WriteEndElement();
        }

        /// <summary>
        /// These general fields go directly under the device element, not inside a sub-element.
        /// </summary>
        private void WriteMeasureGenerally(XmlWriter xmlWriter_, XMLDeviceData xmlDeviceData_)
        {
            xmlWriter_.WriteElementString("fabnr", xmlDeviceData_.FabNumber);
            xmlWriter_.WriteElementString("model", xmlDeviceData_.Model);
            xmlWriter_.WriteElementString("paramset", xmlDeviceData_.Paramset);
            xmlWriter_.WriteElementString("hourson", xmlDeviceData_.Hourson);
            xmlWriter_.WriteElementString("errorflags", xmlDeviceData_.Errorflags);
            xmlWriter_.WriteElementString("errordate", xmlDeviceData_.ErrorDate);
            xmlWriter_.WriteElementString("date", xmlDeviceData_.Date);
            xmlWriter_.WriteElementString("time", xmlDeviceData_.Time);
            xmlWriter_.WriteElementString("subnet", xmlDeviceData_.Subnet);
            xmlWriter_.WriteElementString("receiver", xmlDeviceData_.Receiver);
            xmlWriter_.WriteElementString("powerstatus", xmlDeviceData_.PowerStatus);
        }

        private void WriteFixedDataHeader(XmlWriter xmlWriter_, XMLDeviceData xmlDeviceData_)
        {
            xmlWriter_.WriteStartElement("fixeddataheader");
            xmlWriter_.WriteElementString("identnr", xmlDeviceData_.Identnr);
            xmlWriter_.WriteElementString("manufact", xmlDeviceData_.Manufact);
            xmlWriter_.WriteElementString("version", xmlDeviceData_.Version);
            xmlWriter_.WriteElementString("devtype", xmlDeviceData_.DevType);
            xmlWriter_.WriteElementString("accessnr", xmlDeviceData_.Accessnr);
            xmlWriter_.WriteElementString("status", xmlDeviceData_.Status);
            xmlWriter_.WriteElementString("signature", xmlDeviceData_.Signature);
            xmlWriter_.WriteEndElement();
        }

        private void WriteDataPoint(XmlWriter xmlWriter_, Datapoint datapoint_)
        {
            xmlWriter_.WriteStartElement("datapoint");
            // Numbers are written in invariant culture, so they do not depend on the export
            // culture set around the write.
            xmlWriter_.WriteElementString("storagenr", datapoint_.StorageNumber.ToString(CultureInfo.InvariantCulture));
            xmlWriter_.WriteElementString("value", datapoint_.Value);
            xmlWriter_.WriteElementString("dimension", datapoint_.Dimension);
            xmlWriter_.WriteElementString("tariff", datapoint_.Tariff.ToString(CultureInfo.InvariantCulture));
            xmlWriter_.WriteElementString("subunit", datapoint_.Subunit.ToString(CultureInfo.InvariantCulture));
            xmlWriter_.WriteEndElement();
        }

        #endregion
    }
}
