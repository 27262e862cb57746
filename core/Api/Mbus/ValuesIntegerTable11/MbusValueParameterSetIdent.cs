/*
 * Defines two byte-sequence values. MbusValueParameterSetIdent writes itself as a variable-length
 * record and shows its bytes as text in reverse order. MbusValueRamBytesSequence only sets a name
 * and id and passes the inverted-write flag through to the base.
 */
using System;
using Taldetec.Api.Mbus.ValuesCommon;

namespace Taldetec.Api.Mbus.ValuesIntegerTable11
{
  public class MbusValueParameterSetIdent : MbusValueBytesSequence
  {
    #region properties

    public override string Name
    {
      get { return "ParameterSetIdent"; }
    }

    public override MbusConst.EOBJECT_ID Id
    {
      get { return MbusConst.EOBJECT_ID.ParameterSetIdent; }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Passes false as the inverted-write flag.
    /// </summary>
    public MbusValueParameterSetIdent(byte[] dataValue_) : base(dataValue_, false)
    {}

    #endregion

    #region Methodes
    /// <summary>
    /// Writes the data information block, then the VIF, then the variable-length bytes. It returns
    /// the byte count and stores it, truncated to a byte, in SizeInBytes.
    /// </summary>
    public override long Write(MbusStreamWriter streamWriter_)
    {
      if (null == streamWriter_) throw new ArgumentNullException("streamWriter_");

      var startPosition = streamWriter_.Position;

      // data provide
      var rawData = new MbusRawDataW(EDataFieldType.VariableLength, EValueType.BytesSequence);
      rawData.Value = BytesValue;

      // Pepared mask storage number
      byte storageBit = 0;
      // Any Id that shares a bit with PrefixStorageNumber gets storage bit 1 in the DIB; otherwise
      // the bit stays 0.
      if ( (Id & MbusConst.EOBJECT_ID.PrefixStorageNumber) != 0)
      {
        storageBit = 0x1;
      }
      var dataInformationBlock = new MbusDataInformationBlock( EDataFieldType.VariableLength, MbusDataInformationBlock.EFunctionField.InstanteneousValue, storageBit );

      // specific vif
      var vif = CreateVif();
      

      dataInformationBlock.Write( streamWriter_ );
      vif.Write( streamWriter_ );
      rawData.Write( streamWriter_ );

      var endPosition = streamWriter_.Position;

      SizeInBytes = (byte) (endPosition - startPosition);

      return endPosition - startPosition;
    }

    /// <summary>
    /// Pairs 0xFD with Id cast to byte, so only the low eight bits of Id are used.
    /// </summary>
    private MbusValueInformationBlock CreateVif()
    {
        var vif = new MbusValueInformationBlock((MbusValueInformationField.EVifType) 0xFD, (byte) Id);
        return vif;
    }

    /// <summary>
    /// Returns an empty string when there are no bytes. Otherwise it reads the bytes from last to
    /// first and replaces each byte below 0x20 with "?"; for example, {0x41, 0x42, 0x01} gives
    /// "?BA". Bytes of 0x80 and above map straight to the same char code.
    /// </summary>
    public override string ToExString()
    {
      var ret = string.Empty;
      if (null == BytesValue)
      {
        return ret;
      }

      // sets are comming first lower significant byte
      for (int index = BytesValue.Length - 1; index >= 0; --index)
      {
        var ch = BytesValue[index];
        if (ch >= 0x20)
        {
            ret += ( (char) ch ).ToString();
        }
        else
          // invalid character
            ret += "?";
      }

      return ret;
    }

    #endregion
  }

    public class MbusValueRamBytesSequence : MbusValueBytesSequence
    {
        public override string Name
        {
            get { return "RamBytesSequence"; }
        }

        public override MbusConst.EOBJECT_ID Id
        {
            get { return MbusConst.EOBJECT_ID.RamBytesSequence; }
        }

        /// <summary>
        /// The inverted-write flag goes to the base unchanged, unlike MbusValueParameterSetIdent,
        /// which always passes false.
        /// </summary>
        public MbusValueRamBytesSequence(byte[] dataValue_, bool invertedWrite_)
            : base(dataValue_, invertedWrite_)
        {
        }
    }
}
