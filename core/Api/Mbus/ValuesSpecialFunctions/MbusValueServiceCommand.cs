/*
 * Represents a service-function value made of a device byte, a command byte and optional extra
 * bytes. The three-argument constructor sets these fields directly so the value can be written.
 * The size-only constructor leaves them for Parse, which fills the two bytes from a 16-bit integer
 * read off the stream. Write emits a 0x4F byte followed by RawData and stores the number of bytes
 * written as SizeInBytes. The remaining overrides report no unit, no data type and an empty child
 * list, so the value acts as a leaf.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
  {
  //// See EN13757-3:2013 Chapter 6.3.3 Service functions, PDF#62, PHY#44
  public class MbusValueServiceCommand : MbusValue, IMbusReader
    {
    public byte[] AdditionalData { get; private set; }
    /// <summary>
    /// Builds a new array on each get: the device byte, the command byte, then any AdditionalData.
    /// For example, AdditionalData of length 3 gives a 5-byte result.
    /// </summary>
    public byte[] RawData
      {
      get
        {
        byte[] RetVal;

        if (AdditionalData == null)
          RetVal = new[] { DeviceByte, CommandByte };
        else
          {
          RetVal = new byte[2 + AdditionalData.Length];
          RetVal[0] = DeviceByte;
          RetVal[1] = CommandByte;
          for (int Counter = 0; Counter < AdditionalData.Length; Counter++)
            RetVal[Counter + 2] = AdditionalData[Counter];
          }

        return RetVal;
        }
      }

    public byte DeviceByte { get; private set; }
    public byte CommandByte { get; private set; }

    public const byte ClearErrorsCommand = 0x00;
    public const byte ClearCountersCommand = 0x01;
    public const byte StartRadioCommand = 0x11;


    public MbusValueServiceCommand(Int32 sizeInBytes_) : base(sizeInBytes_)
      {
      }


    /// <summary>
    /// Passes 2 as the base size, which Write later replaces with the real byte count. A null
    /// additionalData_ is allowed, and RawData then yields only the two command bytes.
    /// </summary>
    public MbusValueServiceCommand(byte deviceByte_, byte commandByte_, byte[] additionalData_) : base(2)
      {
      DeviceByte = deviceByte_;
      CommandByte = commandByte_;
      AdditionalData = additionalData_;
      }


    public void Parse(MbusStreamReader mbusStreamReader_)
      {
      // Reads the device byte, then the command byte, as Write writes them.
      var RawData = new MbusRawDataR(EDataFieldType.Integer16);
      RawData.Parse(mbusStreamReader_);

      Debug.Assert(RawData.Value != null, "RawData.RawValue != null");

      // If the read yields no value, DeviceByte and CommandByte keep their earlier values, which
      // are zero on an instance made with the size-only constructor.
      if (RawData.Value != null)
        {
        Debug.Assert(RawData.ValueType != null, "RawData.RawValueType != null");
        DeviceByte = RawData.RawData[0];
        CommandByte = RawData.RawData[1];
        }
      }


    #region IMbusWriter
    public override long Write(MbusStreamWriter streamWriter_)
      {
      byte[] Data = RawData;
      long Start = streamWriter_.Position;
      streamWriter_.Write((Byte)0x4F);
      streamWriter_.Write(Data);
      long Stop = streamWriter_.Position;
      // The count includes the leading 0x4F byte, so with no AdditionalData it is 1 + 2 = 3.
      SizeInBytes = (byte)(Stop - Start);
      return Stop - Start;
      }
    #endregion IMbusWriter


    public override string ToExString()
      {
      return this.ToString();
      }


    public override string ToString()
      {
      return "Clear Errors MBus Value";
      }


    public override string Name
      {
      get { return "Clear Errors"; }
      }


    public override String MeasureUnit
      {
      get { return String.Empty; }
      }


    public override String MeasureUnitLong
      {
      get { return String.Empty; }
      }


    public override EValueType ValueType
      {
      get { return EValueType.NoData; }
      }


    public override object DataValue
      {
      get { return this; }
      }


    public override MbusConst.EOBJECT_ID Id
      {
      get { return MbusConst.EOBJECT_ID.ServiceCommand; }
      }


    public override IEnumerable<MbusValue> GetList()
      {
      return new MbusValue[0];
      }


    public override bool IsDataContainer
      {
      get { return false; }
      }
    }
  }
