/*
 * Stores serial port settings as named entries in the base store through Add, GetValue and Remove.
 * Typed properties write values under fixed keys and read them back, falling back to the class
 * defaults when an entry is missing, unparsable or of another type. Construction goes through a
 * private OnInitialize that raises the protected Initialize event. The constructor subscribes the
 * virtual OnInitialize to that event, and it assigns every property, so subclasses can override it
 * or add handlers. Static TranslateComEnums overloads turn each enum into display text. Nested
 * EnumTranslation subclasses link them to the enums through the TranslateEnum attribute, and
 * GetTranslatedName maps entry keys to display labels.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Data;
using Taldetec.Api.Tools;
using System;

namespace Taldetec.Communication.ComPort
{
    [Serializable]
    public class ComPortSettings : ComPortSettingsBase
    {
        /// <summary>
        /// Baudrate defined by the spec
        /// </summary>
        [TranslateEnum(typeof(TranslateEBaudRate))]
        public enum EBaudRate
        {
            /// <summary>
            /// Each value equals its rate in bits per second, so ComPortSetup can cast directly to
            /// int, for example S9600 becomes 9600.
            /// </summary>
            S2400 = 2400,
            S4800 = 4800,
            S9600 = 9600,
            S14400 = 14400,
            S19200 = 19200,
            S28800 = 28800,
            S38400 = 38400,
            S57600 = 57600,
            S115200 = 115200
        }

        public const EBaudRate DEFAULT_BAUD_RATE = EBaudRate.S9600;

        /// <summary>
        /// Data bits defined by the spec
        /// </summary>
        [TranslateEnum(typeof(TranslateEDataBits))]
        public enum EDataBits
        {
            /// <summary>
            /// Values equal the bit count, so a plain int cast gives the data width, for example D7
            /// becomes 7.
            /// </summary>
            D5 = 5,
            D6 = 6,
            D7 = 7,
            D8 = 8
        }

        public const EDataBits DEFAULT_DATA_BITS = EDataBits.D8;

        /// <summary>
        /// Stop bits defined by the spec
        /// </summary>
        [TranslateEnum(typeof(TranslateEStopBits))]
        public enum EStopBits
        {
            /// <summary>
            /// Numbered like System.IO.Ports.StopBits (None 0, One 1, Two 2, OnePointFive 3),
            /// because ComPortSetup casts between the two types directly.
            /// </summary>
            None = 0,
            One = 1,
            Two = 2,
            OnePointFive = 3
        }

        public const EStopBits DEFAULT_STOP_BITS = EStopBits.One;

        /// <summary>
        /// Parity defined by the spec
        /// </summary>
        [TranslateEnum(typeof(TranslateEParity))]
        public enum EParity
        {
            /// <summary>
            /// Numbered like System.IO.Ports.Parity, because ComPortSetup casts directly, for
            /// example Mark (3) becomes Parity.Mark.
            /// </summary>
            None = 0,
            Odd = 1,
            Even = 2,
            Mark = 3,
            Space = 4
        }

        public const EParity DEFAULT_PARITY = EParity.None;

        /// <summary>
        /// The handshake defined by the spec
        /// </summary>
        public enum EHandshake
        {
            /// <summary>
            /// Numbered like System.IO.Ports.Handshake, because ComPortSetup casts directly, for
            /// example RequestToSend (2) becomes Handshake.RequestToSend.
            /// </summary>
            None = 0,
            XOnXOff = 1,
            RequestToSend = 2,
            RequestToSendXOnXOff = 3
        }

        public const EHandshake DEFAULT_HANDSHAKE = EHandshake.None;

        /// <summary>
        /// Returned by ReadTimeout and WriteTimeout whenever no parsable entry is stored, including
        /// after the constructor stored an empty entry for a non-positive timeout.
        /// </summary>
        public const int DEFAULT_TIMEOUT = 500;

        /// <summary>
        /// Gives an empty port name, all enum defaults and timeouts of -1. Both timeout entries
        /// therefore hold empty strings, and the getters return 500.
        /// </summary>
        public ComPortSettings()
        : this(string.Empty)
        {
            // Empty
        }

        /// <summary>
        /// The handler is subscribed before the event is raised, so the initial values pass through
        /// it. Because OnInitialize is virtual, a derived override runs here, before the derived
        /// constructor body has executed.
        /// </summary>
        public ComPortSettings(string portName_, EBaudRate baudRate_ = DEFAULT_BAUD_RATE, EDataBits dataBits_ = DEFAULT_DATA_BITS, EParity parity_ = DEFAULT_PARITY, EStopBits stopBits_ = DEFAULT_STOP_BITS, EHandshake handshake_ = DEFAULT_HANDSHAKE, int readTimeoutInMs_ = -1, int writeTimeoutInMs_ = -1)
        {
            // The method group resolves to the protected virtual overload, the only one whose
            // parameters start with a sender and match the delegate.
            Initialize += new InitializeHandler(OnInitialize);
            OnInitialize(portName_, baudRate_, dataBits_, parity_, stopBits_, handshake_, readTimeoutInMs_, writeTimeoutInMs_);
        }

        /// <summary>
        /// Only raises the event, so every subscriber receives the same arguments; nothing is
        /// assigned here directly.
        /// </summary>
        private void OnInitialize(string portName_, EBaudRate baudRate_, EDataBits dataBits_, EParity parity_, EStopBits stopBits_, EHandshake handshake_, int readTimeoutInMs_, int writeTimeoutInMs_)
        {
            Initialize?.Invoke(this, portName_, baudRate_, dataBits_, parity_, stopBits_, handshake_, readTimeoutInMs_, writeTimeoutInMs_);
        }

        /// <summary>
        /// A null port name becomes empty. The PortName setter then removes the entry instead of
        /// storing it.
        /// </summary>
        protected virtual void OnInitialize(object sender_, string portName_ = null, EBaudRate baudRate_ = DEFAULT_BAUD_RATE, EDataBits dataBits_ = DEFAULT_DATA_BITS, EParity parity_ = DEFAULT_PARITY, EStopBits stopBits_ = DEFAULT_STOP_BITS, EHandshake handshake_ = DEFAULT_HANDSHAKE, int readTimeoutInMs_ = -1, int writeTimeoutInMs_ = -1)
        {
            PortName = portName_ ?? string.Empty;
            BaudRate = baudRate_;
            DataBits = dataBits_;
            StopBits = stopBits_;
            Parity = parity_;
            Handshake = handshake_;

            // Only positive timeouts are stored as numbers. For example, -1 or 0 stores an empty
            // string and the getter returns 500, while 1000 stores 1000 and the getter returns
            // 1000.
            if (readTimeoutInMs_ > 0)
                ReadTimeout = readTimeoutInMs_;
            else
            {
                Add("ReadTimeout", string.Empty);
            }
            if (writeTimeoutInMs_ > 0)
                WriteTimeout = writeTimeoutInMs_;
            else
            {
                Add("WriteTimeout", string.Empty);
            }
        }

        /// <summary>
        /// Each overload throws ArgumentOutOfRangeException for a value outside its enum, such as a
        /// cast (EBaudRate)1200.
        /// </summary>
        public static string TranslateComEnums(EBaudRate enumValue_)
        {
            var returnValue = string.Empty;
            switch (enumValue_)
            {
                case EBaudRate.S2400:
                    returnValue = "2400";
                    break;
                case EBaudRate.S4800:
                    returnValue = "4800";
                    break;
                case EBaudRate.S9600:
                    returnValue = "9600";
                    break;
                case EBaudRate.S14400:
                    returnValue = "14400";
                    break;
                case EBaudRate.S19200:
                    returnValue = "19200";
                    break;
                case EBaudRate.S28800:
                    returnValue = "28800";
                    break;
                case EBaudRate.S38400:
                    returnValue = "38400";
                    break;
                case EBaudRate.S57600:
                    returnValue = "57600";
                    break;
                case EBaudRate.S115200:
                    returnValue = "115200";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("enumValue_");
            }
            return returnValue;
        }

        public static string TranslateComEnums(EParity enumValue_)
        {
            var returnValue = string.Empty;
            switch (enumValue_)
            {
                case EParity.None:
                    returnValue = "None";
                    break;
                case EParity.Odd:
                    returnValue = "Odd";
                    break;
                case EParity.Even:
                    returnValue = "Even";
                    break;
                case EParity.Mark:
                    returnValue = "Mark";
                    break;
                case EParity.Space:
                    returnValue = "Space";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("enumValue_");
            }
            return returnValue;
        }

        public static string TranslateComEnums(EDataBits enumValue_)
        {
            var returnValue = string.Empty;
            switch (enumValue_)
            {
                case EDataBits.D5:
                    returnValue = "5";
                    break;
                case EDataBits.D6:
                    returnValue = "6";
                    break;
                case EDataBits.D7:
                    returnValue = "7";
                    break;
                case EDataBits.D8:
                    returnValue = "8";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("enumValue_");
            }
            return returnValue;
        }

        /// <summary>
        /// The text is the stop bit count, not the enum number. OnePointFive has value 3 but shows
        /// as "1.5".
        /// </summary>
        public static string TranslateComEnums(EStopBits enumValue_)
        {
            var returnValue = string.Empty;
            switch (enumValue_)
            {
                case EStopBits.None:
                    returnValue = "0";
                    break;
                case EStopBits.One:
                    returnValue = "1";
                    break;
                case EStopBits.Two:
                    returnValue = "2";
                    break;
                case EStopBits.OnePointFive:
                    returnValue = "1.5";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("enumValue_");
            }
            return returnValue;
        }

        /// <summary>
        /// Labels are display text only and differ from the enum member names, for example XOnXOff
        /// shows as "XOn-XOff".
        /// </summary>
        public static string TranslateComEnums(EHandshake enumValue_)
        {
            var returnValue = string.Empty;
            switch (enumValue_)
            {
                case EHandshake.None:
                    returnValue = "None";
                    break;
                case EHandshake.XOnXOff:
                    returnValue = "XOn-XOff";
                    break;
                case EHandshake.RequestToSend:
                    returnValue = "Request To Send";
                    break;
                case EHandshake.RequestToSendXOnXOff:
                    returnValue = "Request To Send XOn - XOff";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("enumValue_");
            }
            return returnValue;
        }

        /// <summary>
        /// Null or empty input gives an empty string, and unknown keys are returned unchanged. The
        /// "Baudrate" case matches the key used by the BaudRate property, not the property name.
        /// </summary>
        public override string GetTranslatedName(string name_)
        {
            if (string.IsNullOrEmpty(name_))
                return string.Empty;

            var name = name_;

            switch (name_)
            {
                case "PortName":
                    name = "Port Name";
                    break;
                case "Baudrate":
                    name = "Baudrate";
                    break;
                case "Parity":
                    name = "Parity";
                    break;
                case "StopBits":
                    name = "Stop Bits";
                    break;
                case "DataBits":
                    name = "Data Bits";
                    break;
                case "Handshake":
                    name = "Handshake";
                    break;
                case "ReadTimeout":
                    name = "Read Timeout";
                    break;
                case "WriteTimeout":
                    name = "Write Timeout";
                    break;

            }
            return name;
        }

        public override CommunicationType.EType CommunicationType => Taldetec.Api.Common.Communication.CommunicationType.EType.ComPort;

        /// <summary>
        /// Stored text that is missing, empty or not an integer yields 500. For example, "250"
        /// gives 250 and "abc" gives 500.
        /// </summary>
        public override int ReadTimeout
        {
            get
            {
                var timeout = DEFAULT_TIMEOUT;
                var timeoutString = GetValue("ReadTimeout");
                if (!string.IsNullOrEmpty(timeoutString))
                {
                    if (int.TryParse(timeoutString, out var convertedTimeout))
                    {
                        timeout = convertedTimeout;
                    }
                }
                return timeout;
            }
            set
            { Add("ReadTimeout", value); }
        }

        /// <summary>
        /// Same parsing and fallback as ReadTimeout, but it is declared here rather than overriding
        /// a base member.
        /// </summary>
        public int WriteTimeout
        {
            get
            {
                var timeout = DEFAULT_TIMEOUT;
                var timeoutString = GetValue("WriteTimeout");
                if (!string.IsNullOrEmpty(timeoutString))
                {
                    if (int.TryParse(timeoutString, out var convertedTimeout))
                    {
                        timeout = convertedTimeout;
                    }
                }
                return timeout;
            }
            set
            { Add("WriteTimeout", value); }
        }

        /// <summary>
        /// A null, empty or whitespace-only value removes the entry rather than storing it, and the
        /// getter turns a missing entry into an empty string.
        /// </summary>
        public override string PortName
        {
            get
            {
                var valueitem = GetValue("PortName");
                return valueitem ?? string.Empty;
            }
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    Add("PortName", value);
                }
                else
                {
                    Remove("PortName");
                }
            }
        }

        /// <summary>
        /// The exact runtime type must be EParity. An entry holding a plain int or any other type
        /// yields DEFAULT_PARITY.
        /// </summary>
        public EParity Parity
        {
            get
            {
                var eParity = DEFAULT_PARITY;
                GetValue("Parity", out object obj);
                if (obj != null && obj.GetType() == typeof(EParity))
                {
                    eParity = (EParity)obj;
                }
                return eParity;
            }

            set => Add("Parity", value);
        }

        public EBaudRate BaudRate
        {
            get
            {
                var eBaudRate = DEFAULT_BAUD_RATE;
                // The key is "Baudrate" with a lower-case r. It must match the setter and
                // GetTranslatedName, or reads fall back to S9600.
                GetValue("Baudrate", out object obj);
                if (obj != null && obj.GetType() == typeof(EBaudRate))
                {
                    eBaudRate = (EBaudRate)obj;
                }
                return eBaudRate;
            }

            set => Add("Baudrate", value);
        }

        public EDataBits DataBits
        {
            get
            {
                var eDataBits = DEFAULT_DATA_BITS;
                GetValue("DataBits", out object obj);
                // Same exact-type check as Parity, so an entry of any other type gives D8.
                if (obj != null && obj.GetType() == typeof(EDataBits))
                {
                    eDataBits = (EDataBits)obj;
                }
                return eDataBits;
            }

            set => Add("DataBits", value);
        }

        public EStopBits StopBits
        {
            get
            {
                var eStopBits = DEFAULT_STOP_BITS;
                GetValue("StopBits", out object obj);
                // Same exact-type check, so an entry of any other type gives One.
                if (obj != null && obj.GetType() == typeof(EStopBits))
                {
                    eStopBits = (EStopBits)obj;
                }
                return eStopBits;
            }

            set => Add("StopBits", value);
        }

        public EHandshake Handshake
        {
            get
            {
                var eHandshake = DEFAULT_HANDSHAKE;
                GetValue("Handshake", out object obj);
                // Same exact-type check, so an entry of any other type gives None.
                if (obj != null && obj.GetType() == typeof(EHandshake))
                {
                    eHandshake = (EHandshake)obj;
                }
                return eHandshake;
            }

            set => Add("Handshake", value);
        }

        /// <summary>
        /// Raised once from the constructor through the private OnInitialize. Every handler added
        /// by then receives the same values.
        /// </summary>
        protected event InitializeHandler Initialize;

        /// <summary>
        /// The default arguments repeat the DEFAULT_ constants written out as enum members.
        /// </summary>
        protected delegate void InitializeHandler(object sender_, string portName_, EBaudRate baudRate_ = ComPortSettings.EBaudRate.S9600, EDataBits dataBits_ = ComPortSettings.EDataBits.D8, EParity parity_ = ComPortSettings.EParity.None, EStopBits stopBits_ = ComPortSettings.EStopBits.One, EHandshake handshake_ = ComPortSettings.EHandshake.None, int readTimeoutInMs_ = -1, int writeTimeoutInMs_ = -1);

        /// <summary>
        /// Each nested translator returns the TranslateComEnums overload for its enum and is
        /// referenced from that enum's TranslateEnum attribute.
        /// </summary>
        internal class TranslateEBaudRate : EnumTranslation<EBaudRate>
        {
            protected override TranslateEnum TranslateEnumHandler =>
                ComPortSettings.TranslateComEnums;
        }

        internal class TranslateEDataBits : EnumTranslation<EDataBits>
        {
            protected override TranslateEnum TranslateEnumHandler => 
                ComPortSettings.TranslateComEnums;
        }

        internal class TranslateEParity : EnumTranslation<EParity>
        {
            protected override TranslateEnum TranslateEnumHandler =>
                ComPortSettings.TranslateComEnums;
        }

        internal class TranslateEStopBits : EnumTranslation<EStopBits>
        {
            protected override TranslateEnum TranslateEnumHandler =>
                ComPortSettings.TranslateComEnums;
        }

        internal class TranslateEHandshake : EnumTranslation<EHandshake>
        {
            protected override TranslateEnum TranslateEnumHandler =>
                ComPortSettings.TranslateComEnums;
        }
    }
}
