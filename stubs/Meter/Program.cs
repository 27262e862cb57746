// Meter stand-in (stubs/Meter): stands in for a metering device (heat, water, caloric, module) at the
// far end of the serial line; a device is not rebuilt. It is no part of the program and shares no code
// with it: a plain M-Bus slave after EN 13757-2 (frames) and EN 13757-3 (records) that answers from a
// memory image, loaded from a data file per family (water.meter, heat.meter, caloric.meter, module.meter).
namespace Taldetec.MeterStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Taldetec.MeterStandIn.exe [--family water|heat|caloric|module] [--data FILE] [--trace] [--image FILE]
    ///     [--bad-checksum | --no-answer] LINE
    /// LINE is the far end of the virtual line (e.g. /tmp/meter), opened as a file. --image writes the
    /// memory image (64 KB) to FILE after each frame; --bad-checksum spoils the checksum of each long
    /// answer, --no-answer answers nothing (a faulty device, for the program's error paths).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args_)
        {
            string family = "water", data = null, line = null;
            string imageFile = null;
            bool trace = false, badChecksum = false, noAnswer = false;
            for (int i = 0; i < args_.Length; i++)
            {
                switch (args_[i])
                {
                    case "--family": family = args_[++i]; break;
                    case "--data": data = args_[++i]; break;
                    case "--trace": trace = true; break;
                    case "--image": imageFile = args_[++i]; break;
                    case "--bad-checksum": badChecksum = true; break;
                    case "--no-answer": noAnswer = true; break;
                    default: line = args_[i]; break;
                }
            }
            if (line == null)
            {
                Console.Error.WriteLine("usage: Taldetec.MeterStandIn.exe [--family water|heat|caloric|module] [--data FILE] [--trace] [--image FILE] [--bad-checksum | --no-answer] LINE");
                return 2;
            }
            data = data ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Meter", family + ".meter");
            var meter = new Meter(MeterImage.Load(data));

            using (var input = new FileStream(line, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var output = new FileStream(line, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("meter stand-in: {0} ({1}) ident {2:X8} address {3} on {4}", family, data,
                    BitConverter.ToUInt32(meter.Image.IdentBcd(), 0), meter.Image.Address, line);
                var framer = new Framer();
                var buffer = new byte[512];
                int count;
                while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (byte[] frame in framer.Add(buffer, count))
                    {
                        byte[] answer;
                        try
                        {
                            answer = meter.Handle(frame);
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("meter stand-in: frame not understood: {0}", ex.Message);
                            answer = null;
                        }
                        if (noAnswer)
                            answer = null;
                        else if (badChecksum && answer != null && answer.Length > 5)
                            answer[answer.Length - 2]++;
                        if (imageFile != null)
                            File.WriteAllBytes(imageFile, meter.Image.Read(0, 0x10000));
                        if (trace)
                        {
                            Console.WriteLine("<- {0}", BitConverter.ToString(frame).Replace('-', ' '));
                            Console.WriteLine("-> {0}", answer == null ? "(none)" : BitConverter.ToString(answer).Replace('-', ' '));
                        }
                        if (answer != null)
                        {
                            output.Write(answer, 0, answer.Length);
                            output.Flush();
                        }
                    }
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Cuts the received bytes into frames: short frame 10 C A CS 16, long and control frame
    /// 68 L L 68 C A CI data CS 16. Bytes that start no valid frame (wake-up, noise) are dropped.
    /// </summary>
    internal sealed class Framer
    {
        private readonly List<byte> _bytes = new List<byte>();

        public List<byte[]> Add(byte[] data_, int count_)
        {
            _bytes.AddRange(data_.Take(count_));
            var frames = new List<byte[]>();
            int length;
            while (_bytes.Count > 0 && (length = FrameLength()) >= 0)
            {
                if (length == 0)
                {
                    _bytes.RemoveAt(0);
                    continue;
                }
                frames.Add(_bytes.GetRange(0, length).ToArray());
                _bytes.RemoveRange(0, length);
            }
            return frames;
        }

        /// <summary>
        /// Length of the valid frame at the start, 0 when none starts there, -1 when more bytes are needed.
        /// </summary>
        private int FrameLength()
        {
            if (_bytes[0] == 0x10)
            {
                if (_bytes.Count < 5)
                    return -1;
                return (_bytes[3] == Sum(1, 2) && _bytes[4] == 0x16) ? 5 : 0;
            }
            if (_bytes[0] == 0x68)
            {
                if (_bytes.Count < 4)
                    return -1;
                int l = _bytes[1];
                if (_bytes[2] != l || _bytes[3] != 0x68 || l < 3)
                    return 0;
                if (_bytes.Count < l + 6)
                    return -1;
                return (_bytes[l + 4] == Sum(4, l) && _bytes[l + 5] == 0x16) ? l + 6 : 0;
            }
            return 0;
        }

        private byte Sum(int start_, int count_)
        {
            int sum = 0;
            for (int i = start_; i < start_ + count_; i++)
                sum += _bytes[i];
            return (byte)sum;
        }
    }

    /// <summary>
    /// The slave: SND_NKE and SND_UD are acknowledged with E5, REQ_UD2 is answered with RSP_UD (CI 72h)
    /// built from the image. Inside SND_UD data (CI 51h) the manufacturer specific part (0Fh) holds
    /// the special functions: 1Fh RAM data (write), 2Fh RAM select (read with the next REQ_UD2),
    /// 4Fh service command.
    /// </summary>
    internal sealed class Meter
    {
        private static readonly byte[] Ack = { 0xE5 };

        // Room for RAM data in one RSP_UD: L <= 255 less C, A, CI, 12 header bytes, 0F, 1F dev addr addr len.
        private const int MaxRamData = 255 - 3 - 12 - 6;

        private int[] _ramSelect;    // device, address, length; null: default answer
        private bool _selected;      // secondary address 0FDh selected
        private byte _accessNumber;

        public Meter(MeterImage image_)
        {
            Image = image_;
        }

        public MeterImage Image { get; private set; }

        public byte[] Handle(byte[] frame_)
        {
            bool isShort = frame_[0] == 0x10;
            byte c = isShort ? frame_[1] : frame_[4];
            byte a = isShort ? frame_[2] : frame_[5];
            int function = c & 0x0F;
            if ((c & 0x40) == 0)
                return null;    // not from a master

            if (!isShort && function == 0x3 && frame_[6] == 0x52 && a == 0xFD)
                _selected = Matches(frame_, 7, frame_[1] - 3);
            if (a != Image.Address && a != 0xFE && a != 0xFF && !(a == 0xFD && _selected))
                return null;

            byte[] answer = null;
            switch (function)
            {
                case 0x0:   // SND_NKE: link reset
                    _ramSelect = null;
                    answer = Ack;
                    break;
                case 0x3:   // SND_UD
                    answer = isShort ? null : SndUd(frame_);
                    break;
                case 0xA:   // REQ_UD1: no alarm data
                    answer = Ack;
                    break;
                case 0xB:   // REQ_UD2
                    answer = RspUd();
                    break;
            }
            return (a == 0xFF) ? null : answer;
        }

        private byte[] SndUd(byte[] frame_)
        {
            int end = 4 + frame_[1];    // index of the checksum
            switch (frame_[6])
            {
                case 0x50:  // application reset
                    _ramSelect = null;
                    return Ack;
                case 0x51:  // data send
                    Records(frame_, 7, end);
                    return Ack;
                case 0x52:  // slave select
                    return _selected ? Ack : null;
                default:
                    return Ack;
            }
        }

        /// <summary>
        /// Slave select (CI 52h): ident BCD, manufacturer, version, medium; F nibbles and FFh are wildcards.
        /// </summary>
        private bool Matches(byte[] frame_, int pos_, int count_)
        {
            if (count_ < 8)
                return false;
            byte[] ident = Image.IdentBcd();
            for (int i = 0; i < 4; i++)
            {
                byte s = frame_[pos_ + i];
                if ((s & 0x0F) != 0x0F && (s & 0x0F) != (ident[i] & 0x0F))
                    return false;
                if ((s & 0xF0) != 0xF0 && (s & 0xF0) != (ident[i] & 0xF0))
                    return false;
            }
            int manufacturer = frame_[pos_ + 4] | (frame_[pos_ + 5] << 8);
            return (manufacturer == 0xFFFF || manufacturer == Image.Manufacturer)
                && (frame_[pos_ + 6] == 0xFF || frame_[pos_ + 6] == Image.Version)
                && (frame_[pos_ + 7] == 0xFF || frame_[pos_ + 7] == Image.Medium);
        }

        private void Records(byte[] d_, int pos_, int end_)
        {
            while (pos_ >= 0 && pos_ < end_)
            {
                byte dif = d_[pos_];
                if (dif == 0x2F)
                    pos_++;     // idle filler
                else if (dif == 0x0F || dif == 0x1F)
                {
                    SpecialFunctions(d_, pos_ + 1, end_);
                    return;
                }
                else
                    pos_ = Record(d_, pos_, end_, false);
            }
        }

        private void SpecialFunctions(byte[] d_, int pos_, int end_)
        {
            while (pos_ >= 0 && pos_ < end_)
            {
                byte dif = d_[pos_];
                if ((dif & 0x0F) != 0x0F)
                {
                    pos_ = Record(d_, pos_, end_, true);    // e.g. 02 7A: application select
                    continue;
                }
                if (dif == 0x4F)
                {
                    // service command: device, command, data to the end
                    if (pos_ + 2 < end_)
                        Image.Service(d_[pos_ + 2]);
                    return;
                }
                if ((dif != 0x1F && dif != 0x2F) || pos_ + 5 > end_)
                    return;
                int address = d_[pos_ + 2] | (d_[pos_ + 3] << 8), length = d_[pos_ + 4];
                if (dif == 0x2F)
                {
                    // RAM select: device, address (LSB first), length
                    _ramSelect = new[] { d_[pos_ + 1], address, length };
                    pos_ += 5;
                    continue;
                }
                // RAM data: device, address (LSB first), length, data
                if (pos_ + 5 + length > end_)
                    return;
                Image.Write(address, d_, pos_ + 5, length);
                pos_ += 5 + length;
            }
        }

        /// <summary>
        /// Reads one data record (DIF, DIFE, VIF, VIFE, data), applies it and returns the position after it.
        /// </summary>
        private int Record(byte[] d_, int pos_, int end_, bool special_)
        {
            byte dif = d_[pos_++], last = dif;
            int unit = 0, dife = 0;
            while ((last & 0x80) != 0 && pos_ < end_)
            {
                last = d_[pos_++];
                unit |= ((last >> 6) & 1) << dife++;
            }
            int vifStart = pos_;
            do
            {
                if (pos_ >= end_)
                    return -1;
                last = d_[pos_++];
            }
            while ((last & 0x80) != 0 && d_[vifStart] != 0xFF);   // the program writes its manufacturer specific records (user, password) as DIF FF data, with no VIFE
            string vif = BitConverter.ToString(d_, vifStart, pos_ - vifStart).Replace("-", string.Empty);
            int length = MeterImage.DataLength(dif);
            if ((dif & 0x0F) == 0x0D && pos_ < end_)
                length = d_[pos_++];
            if (pos_ + length > end_)
                return -1;
            if (special_ && vif == "7A" && d_.Skip(pos_).Take(length).All(b_ => b_ == 0))
                _ramSelect = null;  // application select none: default answer again
            else if (!special_ && vif == "7A" && unit == 0 && length > 0)
                Image.Address = d_[pos_];
            else if (!special_)
                Image.Set(vif, unit, d_, pos_, length);
            return pos_ + length;
        }

        private byte[] RspUd()
        {
            Image.Tick();
            var t = new List<byte> { 0x08, Image.Address, 0x72 };
            t.AddRange(Image.IdentBcd());
            t.Add((byte)Image.Manufacturer);
            t.Add((byte)(Image.Manufacturer >> 8));
            t.Add(Image.Version);
            t.Add(Image.Medium);
            t.Add(_accessNumber++);
            t.Add(Image.Status);
            t.AddRange(new byte[] { 0x00, 0x00 });  // signature: no encryption
            if (_ramSelect != null)
            {
                int length = Math.Min(_ramSelect[2], MaxRamData);
                t.AddRange(new byte[] { 0x0F, 0x1F, (byte)_ramSelect[0], (byte)_ramSelect[1], (byte)(_ramSelect[1] >> 8), (byte)length });
                t.AddRange(Image.Read(_ramSelect[1], length));
            }
            else
            {
                foreach (KeyValuePair<byte[], int> record in Image.Records)
                {
                    t.AddRange(record.Key);
                    t.AddRange(Image.Read(record.Value, MeterImage.DataLength(record.Key[0])));
                }
            }
            var frame = new List<byte> { 0x68, (byte)t.Count, (byte)t.Count, 0x68 };
            frame.AddRange(t);
            frame.Add((byte)t.Sum(b_ => b_));
            frame.Add(0x16);
            return frame.ToArray();
        }
    }

    /// <summary>
    /// The memory image (64 KB) and where the answer's fields stand in it, read from a data file:
    /// manufacturer XYZ | version N | medium N or @ADDR | address N | ident @ADDR bcd|bin |
    /// errors ADDR LEN | record DIF [DIFE] VIF [VIFE] @ADDR | set VIF[VIFE] UNIT @ADDR | mem ADDR BYTES |
    /// radio @ADDR (the radio's state byte: 1 once the service command start radio came) |
    /// clock @ADDR (the device clock, date and time type F, set to the time of each answer).
    /// </summary>
    internal sealed class MeterImage
    {
        private readonly byte[] _memory = new byte[0x10000];
        private readonly List<int[]> _errors = new List<int[]>();
        private readonly Dictionary<string, int> _sets = new Dictionary<string, int>();
        private byte _medium;
        private int _mediumAddress = -1;
        private int _radioAddress = -1;
        private int _clockAddress = -1;
        private int _identAddress;
        private bool _identBinary;

        public ushort Manufacturer { get; private set; }

        public byte Version { get; private set; }

        public byte Address { get; set; }

        public List<KeyValuePair<byte[], int>> Records { get; } = new List<KeyValuePair<byte[], int>>();

        public byte Medium
        {
            get { return (_mediumAddress < 0) ? _medium : _memory[_mediumAddress]; }
        }

        /// <summary>
        /// EN 13757-3 status: 08h (permanent error) while an error area holds a bit.
        /// </summary>
        public byte Status
        {
            get { return (byte)(_errors.Any(e_ => Read(e_[0], e_[1]).Any(b_ => b_ != 0)) ? 0x08 : 0x00); }
        }

        public static MeterImage Load(string path_)
        {
            var image = new MeterImage();
            foreach (string raw in File.ReadAllLines(path_))
            {
                string[] w = raw.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length < 2)
                    continue;
                switch (w[0])
                {
                    case "manufacturer":
                        image.Manufacturer = (ushort)(((w[1][0] - 64) << 10) | ((w[1][1] - 64) << 5) | (w[1][2] - 64));
                        break;
                    case "version": image.Version = (byte)Number(w[1]); break;
                    case "address": image.Address = (byte)Number(w[1]); break;
                    case "medium":
                        if (w[1].StartsWith("@"))
                            image._mediumAddress = Number(w[1]);
                        else
                            image._medium = (byte)Number(w[1]);
                        break;
                    case "ident":
                        image._identAddress = Number(w[1]);
                        image._identBinary = w.Length > 2 && w[2] == "bin";
                        break;
                    case "errors": image._errors.Add(new[] { Number(w[1]), Number(w[2]) }); break;
                    case "radio": image._radioAddress = Number(w[1]); break;
                    case "clock": image._clockAddress = Number(w[1]); break;
                    case "record":
                        image.Records.Add(new KeyValuePair<byte[], int>(
                            w.Skip(1).Take(w.Length - 2).Select(h_ => (byte)Hex(h_)).ToArray(), Number(w[w.Length - 1])));
                        break;
                    case "set": image._sets[w[1] + "/" + Number(w[2])] = Number(w[3]); break;
                    case "mem":
                        byte[] bytes = w.Skip(2).Select(h_ => (byte)Hex(h_)).ToArray();
                        image.Write(Number(w[1]), bytes, 0, bytes.Length);
                        break;
                    default:
                        throw new InvalidDataException(string.Format("{0}: unknown line '{1}'", path_, raw));
                }
            }
            return image;
        }

        /// <summary>
        /// Data length of a DIF (EN 13757-3 table 4); variable length (Dh) is read from the data.
        /// </summary>
        public static int DataLength(byte dif_)
        {
            return new[] { 0, 1, 2, 3, 4, 4, 6, 8, 0, 1, 2, 3, 4, 0, 6, 0 }[dif_ & 0x0F];
        }

        /// <summary>
        /// Ident as 8 BCD digits, LSB first, from the image (binary idents are converted).
        /// </summary>
        public byte[] IdentBcd()
        {
            byte[] ident = Read(_identAddress, 4);
            if (!_identBinary)
                return ident;
            uint value = BitConverter.ToUInt32(ident, 0) % 100000000;
            var bcd = new byte[4];
            for (int i = 0; i < 4; i++, value /= 100)
                bcd[i] = (byte)((value % 10) | ((value / 10 % 10) << 4));
            return bcd;
        }

        public byte[] Read(int address_, int length_)
        {
            return Enumerable.Range(address_, length_).Select(a_ => _memory[a_ & 0xFFFF]).ToArray();
        }

        public void Write(int address_, byte[] data_, int offset_, int length_)
        {
            for (int i = 0; i < length_; i++)
                _memory[(address_ + i) & 0xFFFF] = data_[offset_ + i];
        }

        /// <summary>
        /// The clock runs: the time now as type F (minute, hour, day and year, month and year).
        /// </summary>
        public void Tick()
        {
            if (_clockAddress < 0)
                return;
            DateTime now = DateTime.Now;
            int year = now.Year % 100;
            Write(_clockAddress, new[] { (byte)now.Minute, (byte)now.Hour, (byte)(now.Day | ((year & 7) << 5)), (byte)(now.Month | ((year >> 3) << 4)) }, 0, 4);
        }

        /// <summary>
        /// A data record of SND_UD written to the image where a set line names its VIF and unit.
        /// </summary>
        public void Set(string vif_, int unit_, byte[] data_, int offset_, int length_)
        {
            int address;
            if (_sets.TryGetValue(vif_ + "/" + unit_, out address))
                Write(address, data_, offset_, length_);
        }

        /// <summary>
        /// Service command 00h (clear errors) clears the error areas, 11h (start radio: installation
        /// telegrams) sets the radio's state byte; other commands change nothing here.
        /// </summary>
        public void Service(byte command_)
        {
            if (command_ == 0x00)
            {
                foreach (int[] error in _errors)
                    Write(error[0], new byte[error[1]], 0, error[1]);
            }
            else if (command_ == 0x11 && _radioAddress >= 0)
                _memory[_radioAddress] = 1;
        }

        private static int Number(string text_)
        {
            text_ = text_.TrimStart('@');
            return text_.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Hex(text_.Substring(2)) : int.Parse(text_, CultureInfo.InvariantCulture);
        }

        private static int Hex(string text_)
        {
            return int.Parse(text_, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    }
}
