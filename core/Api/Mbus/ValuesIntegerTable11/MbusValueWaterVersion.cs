/*
 * Splits a 64-bit raw value into a four-part version, Major.Minor.Patch.BuildNr. It serialises the
 * value as an unsigned 64-bit integer to a memory stream and reads it back. The first two written
 * bytes become BuildNr, and the next three bytes become Patch, Minor and Major. The remaining
 * three bytes are ignored. The parts are public and settable, but DataValue keeps returning the
 * original raw value.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueWaterVersion : MbusValue
  {
    private readonly ulong _data;

    public byte Major { get; set; }
    public byte Minor { get; set; }
    public byte Patch { get; set; }
    public ushort BuildNr { get; set; }

    public MbusValueWaterVersion(int sizeInBytes_, long dataValue_ ) : base(sizeInBytes_)
    {
      // The unchecked cast reinterprets negative input; for example, -1 becomes
      // 0xFFFFFFFFFFFFFFFF.
      _data = (ulong) dataValue_;

      InitData();
    }

    public MbusValueWaterVersion(int sizeInBytes_, ulong dataValue_ ) : base(sizeInBytes_)
    {
      _data = dataValue_;

      InitData();
    }

    /// <summary>
    /// Rewinding to position 0 before parsing is required; otherwise the reader starts at the end
    /// of the written bytes and the value becomes invalid.
    /// </summary>
    private void InitData()
    {
      // init as mbus bytes data and decode parse
      var rawData = new MbusRawDataW(EDataFieldType.Integer64u, ValueType );
      rawData.Value = _data;
      var ms = new MemoryStream();
      using (var sw = new MbusStreamWriter(ms))
      {
        rawData.Write( sw );
        ms.Position = 0;
        using (var sr = new MbusStreamReader(ms))
        {
          Parse( sr );
        }
      }
    }

    /// <summary>
    /// Reads 2 + 1 + 1 + 1 = 5 bytes and stops at the first end of stream. Any parts not reached
    /// keep their previous value, which is 0 for a fresh instance, and the value is marked invalid.
    /// </summary>
    private void Parse(MbusStreamReader mbusStream_)
    {
        try
        {
            bool mbusStreamEof;
            BuildNr = mbusStream_.GetWord(out mbusStreamEof);
            if (false == mbusStreamEof)
            {
                Patch = mbusStream_.GetByte(out mbusStreamEof);
                if (false == mbusStreamEof)
                {
                    Minor = mbusStream_.GetByte(out mbusStreamEof);
                    if (false == mbusStreamEof)
                    {
                        Major = mbusStream_.GetByte(out mbusStreamEof);
                    }
                }
            }

            if (true == mbusStreamEof)
            {
                SetValid( false );
            }
        }
        catch
        {
            SetValid( false );
        }
    }

    public override long Write(MbusStreamWriter streamWriter_)
    {
      throw new NotImplementedException();
    }

    public override string Name
    {
      get { return "WaterVersion"; }
    }

        public override string MeasureUnit
    {
      get { return string.Empty; }
    }

    public override string MeasureUnitLong
    {
      get { return "Major.Minor.Patch.Build"; }
    }

    public override EValueType ValueType
    {
      get { return EValueType.BigInteger; }
    }

    public override object DataValue
    {
      // The setter is empty, so the raw value never changes after construction, even if Major,
      // Minor, Patch or BuildNr are reassigned.
      get { return _data; }
      protected set { }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.WaterVersion; }
    }

    /// <summary>
    /// Not a container, so this returns null rather than an empty list.
    /// </summary>
    public override IEnumerable<MbusValue> GetList()
    {
      return null;
    }

    public override bool IsDataContainer
    {
      get { return false; }
    }

    public override string ToString()
    {
      var ret = string.Format("{0}.{1}.{2}.{3}",
                              Major,
                              Minor,
                              Patch,
                              BuildNr
                             ); 
      return ret;
    }

    public override string ToExString()
    {
      return ToString();
    }

    public override string ToText()
    {
      var ret = base.ToText().Replace("(", string.Empty).Replace(")", string.Empty);
      ret = string.Format("({0}, val='{1}')", ret, ToString() );
      return ret;
    }

  }
}
