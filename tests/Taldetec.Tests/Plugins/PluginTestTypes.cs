namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Taldetec.Api.Common.Communication;
    using Taldetec.Api.Common.Communication.Interfaces;
    using Taldetec.Api.Common.NewCommands;
    using Taldetec.Api.Core.CommonHandlers;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.Api.Plugins;
    using Taldetec.Api.Threading;
    using Taldetec.Plugins.Device;
    using Taldetec.Plugins.Device.Memory;
    using Taldetec.Tests.Mbus;

    /// <summary>
    /// A meter at the end of the line: E5 to SND_NKE and SND_UD, the prepared RSP_UD to REQ_UD2.
    /// </summary>
    internal sealed class MeterLine : ICommunicationAsync
    {
        private static readonly byte[] E5 = { 0xE5 };

        private byte[] _answer;

        public readonly List<byte[]> Written = new List<byte[]>();

        public byte[] RspUd;

        public event OnDataReadyHandler OnDataSend;

        public event OnDataReadyHandler OnDataReceived;

        public long Position { get; set; }

        public bool DataReady
        {
            get { return _answer != null; }
        }

        public bool CanSeek
        {
            get { return false; }
        }

        public bool CanReadAsync
        {
            get { return false; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public bool Init()
        {
            return true;
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public int ReadByte()
        {
            return -1;
        }

        public int Read(out byte[] buffer_)
        {
            buffer_ = _answer;
            _answer = null;
            return (buffer_ != null) ? buffer_.Length : 0;
        }

        public void WriteByte(byte value_)
        {
            Write(new[] { value_ }, 1);
        }

        public void Write(byte[] buffer_, int length_)
        {
            byte[] frame = new byte[length_];
            Array.Copy(buffer_, frame, length_);
            Written.Add(frame);

            byte control = (frame[0] == 0x10) ? frame[1] : frame[4];
            bool reqUd2 = (frame[0] == 0x10) && ((control & 0x4F) == 0x4B);
            _answer = reqUd2 ? FakeMbusLine.LongFrame(RspUd) : E5;
        }

        public void BreakAsync()
        {
        }

        public void ReadAsyncStart()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The SND_UD long frames sent (C 53h or 73h), as hex.
        /// </summary>
        public List<string> SentSndUd()
        {
            var frames = new List<string>();
            foreach (byte[] frame in Written)
            {
                if (frame[0] == 0x68 && (frame[4] & 0x4F) == 0x43)
                {
                    frames.Add(FakeMbusLine.Hex(frame));
                }
            }
            return frames;
        }
    }

    /// <summary>
    /// Memory image of a device with one RAM block of two bytes at 0120h, the value "Counter".
    /// </summary>
    internal sealed class TestMemory : DeviceMemoryS<TestMemory>
    {
        private TestMemory()
        {
            MemoryAllocation = new TestAllocation();
        }

        public override uint MaxStatisticsValue
        {
            get { return uint.MaxValue; }
        }
    }

    internal sealed class TestAllocation : MemoryAllocation
    {
        private readonly TestReadDescriptions _readDescription = new TestReadDescriptions();

        public override ReadDescriptionCollection ReadDescription
        {
            get { return _readDescription; }
        }

        protected override void AddMemoryAllocation()
        {
            Add(new MemoryAllocatorDescription("Counter", 0x0120, 2, (int)MbusConst.EOBJECT_ID.RamInt16Value, EDataFieldType.Integer16));
        }

        protected override void UpdateMemoryType()
        {
        }
    }

    internal sealed class TestReadDescriptions : ReadDescriptionCollection
    {
        protected override void InitItems(IList<ReadDescription> list_)
        {
            list_.Add(new ReadDescription(RamName(), 0x0120, 0x0122));
        }
    }

    /// <summary>
    /// An interaction of a device family that sends no credentials with its RAM telegrams.
    /// </summary>
    internal sealed class TestInteraction : DeviceInteractionBase
    {
        public TestInteraction(ProtocolAsyncBase protocol_, DeviceMemory memory_)
            : base(0, EAction.Nothing, null, new MbusStateData(), protocol_, null)
        {
            InitInstance(memory_, string.Empty, string.Empty);
        }

        protected override void GetCredentialsForWriteRam(out int deviceUsername_, out int devicePassword_)
        {
            deviceUsername_ = IllegalValueDeviceUsernamePassword;
            devicePassword_ = IllegalValueDeviceUsernamePassword;
        }

        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
        }

        protected override void InteractionReady()
        {
        }

        protected override void IdentificationReady(DeviceDataItemsSet dataItems_)
        {
        }
    }

    /// <summary>
    /// A device plugin that supports the devices of one family code.
    /// </summary>
    internal sealed class FamilyPlugin : DeviceComponent
    {
        private readonly int _id;
        private readonly ushort _familyCode;

        public FamilyPlugin(int id_, ushort familyCode_)
        {
            _id = id_;
            _familyCode = familyCode_;
        }

        public override int Id
        {
            get { return _id; }
        }

        public override bool IsDeviceSupported(ulong albatrosIdNum_)
        {
            return AlbatrosId.GetFamilyCode(albatrosIdNum_) == _familyCode;
        }

        public override AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0L)
        {
            return new AlbatrosId(albatrosIdNum_);
        }

        public override bool IsAvailable
        {
            get { return true; }
        }

        public override DeviceSession DevSession
        {
            get { return null; }
        }

        public override IActionNotification ActionNotification { get; set; }

        public override string HelpFileName
        {
            get { return string.Empty; }
        }

        public override Keys DeviceShortKey
        {
            get { return Keys.None; }
        }

        public override IList<AlbatrosId.Variants.EOEM> GetSupportedAlbatrosIdOEMs()
        {
            return new List<AlbatrosId.Variants.EOEM>();
        }

        public override string OemDataName
        {
            get { return "Family " + _familyCode; }
        }

        public override Icon OemDataIcon
        {
            get { return null; }
        }

        public override Image OemDataImage
        {
            get { return null; }
        }

        public override string OemDeviceName(ulong albatrosId_)
        {
            return OemDataName;
        }

        public override Form GetPluginForm(object presenter_)
        {
            return null;
        }

        public override void Shutdown()
        {
        }

        public override void CreateMdiChild(NewDeviceCommand ndc_, Form owner_)
        {
        }
    }
}
