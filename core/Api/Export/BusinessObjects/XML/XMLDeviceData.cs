using System;
using System.Collections.Generic;
using Taldetec.Api.Export.BusinessObjects;

namespace Taldetec.Api.Export.BusinessObjects.XML
{
    /// <summary>
    /// Device-Data eines Abrechnungsdatensatzes
    /// </summary>
    public class XMLDeviceData
    {
        #region Properties
        /// <summary>
        /// The null initializer is always replaced by the constructor, so a new instance never
        /// starts with a null list.
        /// </summary>
        private IList<Datapoint> dataPoints = null;
        public IList<Datapoint> DataPoints
        {
            get { return dataPoints; }
            // Any list is accepted here, including null. The reference is stored, not a copy, so
            // the caller's later changes to that list show up here.
            set { dataPoints = value; }
        }
        private string fabNumber;

        public string FabNumber
        {
            get { return fabNumber; }
            set { fabNumber = value; }
        }

        private string model;

        public string Model
        {
            get { return model; }
            set { model = value; }
        }
        /// <summary>
        /// Gets or sets the paramset.
        /// </summary>
        /// <value>The paramset.</value>
        /// <remarks>'Hwinder': siehe Dokumentation[7]</remarks>
        private string paramset;

        public string Paramset
        {
            get { return paramset; }
            set { paramset = value; }
        }
        /// <summary>
        /// Gets or sets the hourson.
        /// </summary>
        /// <value>The hourson.</value>
        /// <remarks>'Betriebsstunden'</remarks>
        private string hourson;

        public string Hourson
        {
            get { return hourson; }
            set { hourson = value; }
        }

        private string errorflags;

        public string Errorflags
        {
            get { return errorflags; }
            set { errorflags = value; }
        }

        /// <summary>
        /// Gets or sets the error date.
        /// </summary>
        /// <value>The error date.</value>
        /// <remarks>'Errordatum': Tages-Datum des Errordatensatzes, Format: TTMMJJ (bei Wert's und Sonderregister Datum der Zeitschnittbildung) </remarks>
        private string errordate;

        /// <summary>
        /// The setter stores any string unchanged. The six-character TTMMJJ layout is not checked
        /// here.
        /// </summary>
        public string ErrorDate
        {
            get { return errordate; }
            set { errordate = value; }
        }

        private string date;

        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        private string time;

        public string Time
        {
            get { return time; }
            set { time = value; }
        }
        /// <summary>
        /// Gets or sets the subnet.
        /// </summary>
        /// <value>The subnet.</value>
        /// <remarks>
        /// <para>'Subnetz'</para>
        /// <para>1 Byte</para>
        /// </remarks>
        private string subnet;

        public string Subnet
        {
            get { return subnet; }
            set { subnet = value; }
        }
        /// <summary>
        /// Gets or sets the receiver.
        /// </summary>
        /// <value>The receiver.</value>
        /// <remarks>'Empfinder': siehe Dokumentation[8]</remarks>
        private string receiver;

        public string Receiver
        {
            get { return receiver; }
            set { receiver = value; }
        }

        private string powerStatus;

        public string PowerStatus
        {
            get { return powerStatus; }
            set { powerStatus = value; }
        }

        private string signature;

        public string Signature
        {
            get { return signature; }
            set { signature = value; }
        }
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        /// <remarks>
        /// <para>'Status'</para>
        /// <para>8 Zeichen ASCII</para>
        /// <para>Kodierung von '00000000' bis '99999999'</para>
        /// </remarks>
        private string status;

        /// <summary>
        /// As with Identnr, the eight-digit code stays text so a value such as "00000001" keeps its
        /// leading zeros. Nothing here enforces the '00000000' to '99999999' range.
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Gets or sets the accessnr.
        /// </summary>
        /// <value>The accessnr.</value>
        /// <remarks>
        /// <para>'Access-Number'</para>
        /// <para>1 Byte</para>
        /// <para>Wertebereich <0-99></para>
        /// <para>Default-Wert: 0</para>
        /// </remarks>
        private string accessnr;

        /// <summary>
        /// This is stored as text even though the 0-99 range fits in one byte. Nothing here
        /// converts or range-checks the value.
        /// </summary>
        public string Accessnr
        {
            get { return accessnr; }
            set { accessnr = value; }
        }
        /// <summary>
        /// Gets or sets the type of the dev.
        /// </summary>
        /// <value>The type of the dev.</value>
        /// <remarks>
        /// <para>'Device-Type'</para>
        /// <para>betrifft den Messwertaufnehmer (siehe ANL. B Device-Type) </para>
        /// </remarks>
        private string devType;

        public string DevType
        {
            get { return devType; }
            set { devType = value; }
        }
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        /// <remarks>
        /// <para>'Kennungsversion'</para>
        /// <para>1 Byte lang</para>
        /// <para>Wertebereich <0-99></para>
        /// </remarks>
        private string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// Gets or sets the manufact.
        /// </summary>
        /// <value>The manufact.</value>
        /// <remarks>
        /// <para>'Manufact-Code'</para>
        /// <para>Herstellerkennung</para>
        /// <para>2 Byte lang</para>
        /// </remarks>
        private string manufact;

        public string Manufact
        {
            get { return manufact; }
            set { manufact = value; }
        }
        /// <summary>
        /// Gets or sets the identnr.
        /// </summary>
        /// <value>The identnr.</value>
        /// <remarks>
        /// <para>'Ident-Number'</para>
        /// <para>eindeutige 8-stellige BCD-Nummer </para>
        /// <para>im Bereich '00000000' bis '99999999'</para>
        /// </remarks>
        private string identnr;

        /// <summary>
        /// This is kept as text so leading zeros survive. For example, "00012345" stays eight
        /// digits, where a numeric type would turn it into 12345. The setter does not check the
        /// length or the characters.
        /// </summary>
        public string Identnr
        {
            get { return identnr; }
            set { identnr = value; }
        }
        #endregion
        #region Konstruktoren
        /// <summary>
        /// Only the data point list is created here, so callers can add points without a null
        /// check. Every text property stays null until it is set.
        /// </summary>
        public XMLDeviceData()
        {
            dataPoints = new List<Datapoint>();
        }
        #endregion

    }
}
