/*
 * Builds the user data of a data request that may carry a device user name and password. The
 * constructor reads the channel settings once. When a password is configured, it packs both values
 * into a fixed-layout DevUserPassword struct, and Write copies that struct byte for byte to the
 * stream. Parse and GetDescriptionList throw NotSupportedException, so the class serves only the
 * sending direction.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesBravovo;
using Taldetec.Api.Mbus.Exception;

namespace Taldetec.MbusCodec
{
    public class MBusStructData : MbusTelegramUserData
    {
        #region Constants

        /// <summary>
        /// DIF, DIFE, VIF and VIFE byte values named after their hex value; DevUserPassword builds
        /// its records from DIF02, VIFFD, VIFE11 and VIFE13.
        /// </summary>
        protected const byte DIF01 = 0x01;
        protected const byte DIF02 = 0x02;
        protected const byte DIF0C = 0x0C;
        protected const byte DIF80 = 0x80;
        protected const byte DIFC0 = 0xC0;
        protected const byte DIF81 = 0x81;
        protected const byte DIF8C = 0x8C;
        protected const byte DIFE40 = 0x40;
        protected const byte DIFE80 = 0x80;
        protected const byte DIFECO = 0xC0;

        protected const byte VIF13 = 0x13;
        protected const byte VIFFD = 0xFD;
        protected const byte VIF79 = 0x79;
        protected const byte VIFFA = 0xFA;
        protected const byte VIFEFF = 0xFF;
        protected const byte VIFE00 = 0x00;
        protected const byte VIFE02 = 0x02;
        protected const byte VIFE09 = 0x09;
        protected const byte VIFE11 = 0x11;
        protected const byte VIFE13 = 0x13;

        #endregion Constants

        #region Properties

        /// <summary>
        /// Copied from the channel at construction; it decides whether Write emits anything.
        /// </summary>
        internal bool IsUserPasswordSet { get; private set; }
        internal DevUserPassword UserPassword { get; private set; }

        #endregion Properties
        public MBusStructData(MbusChannelStruct channelStruct_)
            : base((byte)1)
        {
            IsUserPasswordSet = channelStruct_.IsUserPasswordSet;

            if (IsUserPasswordSet)
            {
                // Both values are cast to ushort, which in the default unchecked context keeps
                // only their low 16 bits, e.g. 0x12345 becomes 0x2345.
                UserPassword = new DevUserPassword((ushort)channelStruct_.DevUsername, (ushort)channelStruct_.DevPassword);
            }

        }

        #region Public methods

        #region IMbusItemBase
        public override bool Valid
        {
            get
            {
                // Depends only on Length, not on whether credentials are set.
                bool result = (Length >= 1);

                return result;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get
            {
                return EMbusItem.MBUS_STRUCT_REQ_DATA;
            }
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            throw new NotSupportedException();
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (null == streamWriter_)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long startPos = streamWriter_.Position;

            // Without credentials nothing is written and the method returns 0.
            if (IsUserPasswordSet)
            {
                // Pack = 1 makes the struct 10 bytes: two records of DIF, VIF, VIFE and a 16-bit
                // value, with no padding between them.
                byte[] writeNamePass = Convertor.CopyStructToBytes(UserPassword);
                streamWriter_.Write(writeNamePass);
            }

            return streamWriter_.Position - startPos;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            throw new NotSupportedException();
        }

        public override bool ContainsDescriptionHierarchy
        {
            get
            {
                return false;
            }
        }

        #endregion IMbusItemBase
        #endregion Public methods

        #region MBUS_STRUCT_DATA

        #region IMbusItemBase

        public override MbusItemBase.EMbusCommand Id
        {
            get
            {
                return EMbusCommand.MBUS_CMD_REQ_DATA;
            }
        }

        /// <summary>
        /// Two consecutive data records, the first for the user name and the second for the
        /// password. The layout is sequential, so the field order below is the byte order written
        /// to the stream.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct DevUserPassword
        {
            private byte _dif;
            private byte _vif;
            private byte _vife;
            private UInt16 _userName;

            private byte _dif2;
            private byte _vif2;
            private byte _vife2;
            private UInt16 _password;

            /// <summary>
            /// The two records differ only in the VIFE byte: 0x11 before the user name and 0x13
            /// before the password.
            /// </summary>
            internal DevUserPassword(ushort userName_, ushort password_)
            {
                _dif = DIF02;
                _vif = VIFFD;
                _vife = VIFE11;
                _userName = userName_;

                _dif2 = DIF02;
                _vif2 = VIFFD;
                _vife2 = VIFE13;
                _password = password_;
            }
        }

        #endregion IMbusItemBase
        #endregion MBUS_STRUCT_DATA
    }

}
