/*
 * Decodes an eight-byte identification value into ident, manufacturer id, version and medium. It
 * exposes the parts as fields, as four virtual sub-values and as a description list. A raw 64-bit
 * number goes through InitData, which writes it to a memory stream and reads it back with Parse.
 * The field constructor skips that step and assigns the parts directly. Both paths end in
 * FillValueList, which rebuilds ValuesList and lowers Valid when any sub-value is invalid.
 * ToSlaveSelectStruct copies the decoded fields out only while Valid holds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Mbus.ValuesVirtual;

namespace Taldetec.Api.Mbus.ValuesBravovo
{
  /// <summary>Defined by Bravovo.</summary>
  public class MbusValuesEnhancedIdentificationBigInt : MbusValue, IListDescription
  {
    /// <summary>
    /// Raw 64-bit value the instance was decoded from. DataValue returns it as is, and it stays 0
    /// for instances built from separate fields.
    /// </summary>
    private readonly long _data;

    public uint     Ident          { get; private set; }
    /// <summary>
    /// The setter is public but the getter is private, so outside code can assign the id yet can
    /// only read it back through ManufacturerIdStr, Print, ToString, GetList or the description
    /// list.
    /// </summary>
    public ushort   ManufacturerId { private get;  set; }
    /// <summary>
    /// Returns an empty string when the conversion throws ArgumentException or returns null. Any
    /// other exception from the conversion propagates to the caller.
    /// </summary>
    public string   ManufacturerIdStr
    {
        get
        {
            string ret = string.Empty;
            try
            {
                ret = Convertor.ToManufacturerIdStr(ManufacturerId);
            }
            catch (ArgumentException)
            {
                ret = string.Empty;
            }
            return ret ?? string.Empty;
        }
    }
    public byte         Version    { get; private set; }
    public byte         Medium     { get; private set; }
    public List<MbusValue> ValuesList { get; private set; }

    /// <summary>
    /// base(8) matches the decoded layout: 4 bytes of BCD ident + 2 bytes of manufacturer + 1
    /// version byte + 1 medium byte = 8.
    /// </summary>
    public MbusValuesEnhancedIdentificationBigInt( long data_ ) : base( 8 )
    {
        // ValuesList must exist before InitData runs, because Parse fills it through
        // FillValueList.
        ValuesList = new List<MbusValue>();
      _data = data_;
      InitData();
    }

    ///<summary>New Instance, in scharp way ;-) </summary>
    public MbusValuesEnhancedIdentificationBigInt(uint ident_, ushort manufacturerId_, byte version_, byte medium_) : base(8)
    {
        ValuesList = new List<MbusValue>();
        // No raw value here, so DataValue reports 0 even though the fields hold real data.
        _data = 0;
        
        Ident = ident_;
        ManufacturerId = manufacturerId_;
        Version = version_;
        Medium = medium_;

        FillValueList();
        SetValid( true );
    }


    /// <summary>
    /// Round-trips _data through a memory stream: it is written as a 64-bit integer payload, the
    /// stream is rewound, and Parse decodes it, so raw values and stream input share one decoder.
    /// </summary>
    private void InitData()
    {
      // init as mbus bytes data and decode parse
      var rawData = new MbusRawDataW(EDataFieldType.Integer64, ValueType );
      rawData.Value = _data;
      var ms = new MemoryStream();
      using (var sw = new MbusStreamWriter(ms))
      {
        rawData.Write( sw );
        // Without rewinding, the reader would start after the written bytes and hit end of stream
        // at once, leaving the value invalid.
        ms.Position = 0;
        using (var sr = new MbusStreamReader(ms))
        {
          Parse( sr );
        }
      }
    }

    /// <summary>
    /// Prints each field as hex, padded to at least four or two digits, followed by its decimal
    /// value; for example, Version 3 prints as ver=0x03=3.
    /// </summary>
    public string Print()
    {
      return string.Format("EhIdent (id=0x{0:X04}={0}, manu=0x{1:X04}={1}, ver=0x{2:X02}={2}, medium=0x{3:X02}={3}, valid={4})",
                           Ident,
                           ManufacturerId,
                           Version,
                           Medium,
                           Valid ? "true" : "false"
                          );
    }

    /// <summary>
    /// Fields are read in wire order: ident, manufacturer id, version, medium.
    /// </summary>
    protected void Parse(MbusStreamReader mbusStream_)
    {
        try
        {
            Ident = mbusStream_.GetBcdDWord();

            bool mbusStreamEof;
            // End of stream is tracked from the manufacturer word onward. Once it is reached, the
            // remaining fields get 0xFF instead of being read.
            ManufacturerId = mbusStream_.GetWord(out mbusStreamEof);
            if (false == mbusStreamEof)
            {
                Version = mbusStream_.GetByte(out mbusStreamEof);
            }
            else Version = 0xFF;

            if (false == mbusStreamEof)
            {
                Medium = mbusStream_.GetByte(out mbusStreamEof);
            }
            else Medium = 0xFF;

            // Sub-values are built even after a short read, so GetList still returns four entries,
            // some of them holding the 0xFF placeholders.
            FillValueList();                    

            // This check runs after FillValueList, so a truncated read is marked invalid even if
            // every sub-value accepted its placeholder.
            if (true == mbusStreamEof)
            {
                SetValid( false );
            }
        }
        catch
        {
            // Any exception, whether from reading or from building a sub-value, leaves the value
            // invalid instead of propagating. The list may then hold fewer than four items.
            SetValid( false );
        }
    }


    /// <summary>
    /// Clearing first keeps repeated calls from stacking entries. This method can only lower
    /// validity; it never sets it back to true.
    /// </summary>
    private void FillValueList()
    {
        ValuesList.Clear();

        MbusValue item = new MbusValueVirtualUd72Ident( Ident );
        ValuesList.Add( item );
        if(false == item.Valid)
        {
            SetValid( false );
        }

        item = new MbusValueVirtualUd72ManufacturerId( ManufacturerId );
        ValuesList.Add( item );
        if (false == item.Valid)
        {
            SetValid( false );
        }

        item = new MbusValueVirtualUd72Version( Version );
        ValuesList.Add( item );
        if (false == item.Valid)
        {
            SetValid( false );
        }

        item = new MbusValueVirtualUd72DeviceType( Medium );
        ValuesList.Add( item );
        if (false == item.Valid)
        {
            SetValid( false );
        }

    }

    public override string Name
    {
      get { return "EnhancedIdentification"; }
    }

    public override string MeasureUnit
    {
      get { return "EhI"; }
    }

    public override string MeasureUnitLong
    {
      get { return "Enhanced Identification"; }
    }

    public override EValueType ValueType
    {
      get { return EValueType.BigInteger; }
    }

    /// <summary>
    /// The setter ignores its input, so the raw value is fixed at construction.
    /// </summary>
    public override object DataValue
    {
      get { return _data; }
      protected set { }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.EnhancedIdentification; }
    }

    public override bool IsDataContainer
    {
      get { return true; }
    }

    /// <summary>
    /// Returns the live list, so callers see any later rebuild.
    /// </summary>
    public override IEnumerable<MbusValue> GetList()
    {
      return ValuesList;
    }

    public override long Write(MbusStreamWriter streamWriter_)
    {
      throw new NotImplementedException();
    }

    public bool ContainsListCollection
    {
      get { return false; }
    }

    /// <summary>
    /// Builds five entries in fixed order. Ident and manufacturer id are passed as
    /// invariant-culture decimal strings, while version and medium are passed as their byte values.
    /// </summary>
    public IList<DescriptionItem> GetDescriptionList()
    {
      var data = new List<DescriptionItem>();
      DescriptionItem item;

      item = new DescriptionItem(MbusConst.EXPORT_ID.WbdsValid, "Valid", Valid.ToString(), true);
      data.Add(item);

      item = new DescriptionItem(MbusConst.EXPORT_ID.UserData72Ident, "Ident", Ident.ToString(CultureInfo.InvariantCulture), true);
      data.Add(item);
      
      item = new DescriptionItem(MbusConst.EXPORT_ID.UserData72ManufacturerId, "ManufacturerId", ManufacturerId.ToString(CultureInfo.InvariantCulture), true);
      data.Add(item);

      item = new DescriptionItem(MbusConst.EXPORT_ID.UserData72Version, "Version", Version, true);
      data.Add(item);

      item = new DescriptionItem(MbusConst.EXPORT_ID.UserData72DeviceType, "Medium", Medium, true);
      data.Add(item);

      return data;
    }

    /// <summary>
    /// Uses the same hex padding as Print, but without decimals or validity; for example, ident 1,
    /// manufacturer 2, version 3 and medium 4 give "(0x0001, 0x0002, 0x03, 0x04)".
    /// </summary>
    public override string ToString()
    {
        var ret = "(" + string.Format("0x{0:X04}", Ident) + ", " +
                        string.Format("0x{0:X04}", ManufacturerId) + ", " +
                        string.Format("0x{0:X02}", Version) + ", " +
                        string.Format("0x{0:X02}", Medium) + 
                 ")";
        return ret;
    }


    #region Methods
    /// <summary>Transfer values to slave select struct. </summary>
    /// <param name="selectStruct_"></param>
    /// <returns>True if data in struct values are valid.</returns>
    public bool ToSlaveSelectStruct(ref Mbus.Interaction.MbusSlaveSelectStruct selectStruct_)
    {
        // When the value is invalid, the caller's struct is left untouched and false is returned.
        // Because the struct is passed by ref, the writes land in the caller's own variable.
        if(Valid)
        {
            selectStruct_.identBcd         = Ident;
            selectStruct_.manufacturerId   = ManufacturerId;
            selectStruct_.version          = Version;
            selectStruct_.medium           = Medium;
        }
        return Valid;
    }
    #endregion
  }
}
