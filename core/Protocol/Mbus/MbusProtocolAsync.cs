/*
 * Turns M-Bus master commands into telegram objects, writes them to a communication device, and
 * turns received bytes back into a command code plus a slave data object. Send maps a command enum
 * and its data to one frame class, passes the frame to Write, then raises OnDataSend with the
 * command and the frame. Write serialises the frame into a MemoryStream, writes it to
 * Communication and, where the device supports it, starts an asynchronous read for the reply.
 * Receive reads the raw bytes, parses them with GetMbusObject and dispatches on the frame kind to
 * the three Process methods. The last requested command is kept in _command, and writes and reads
 * are serialised through two lock objects.
 */
namespace Taldetec.Protocol.Mbus
{
  using System;
  using System.IO;

  using Taldetec.Api.Common.Communication;
  using Taldetec.Api.Core;
  using Taldetec.Api.Mbus;
  using Taldetec.Api.Mbus.Interaction;
  using Taldetec.Api.Mbus.ValuesSpecialFunctions;
  using Taldetec.Api.Core.CommonHandlers;
  using Taldetec.Api.Tools;
  using Taldetec.MbusCodec;

  using ICommunication = Taldetec.Api.Common.Communication.Interfaces.ICommunicationDevice;
  using ICommunicationAsync = Taldetec.Api.Common.Communication.Interfaces.ICommunicationAsync;

  using Taldetec.Api.Common.Communication.Interfaces;

  public class MbusProtocolAsync : ProtocolAsyncBase
  {
    #region Members

    /// <summary>
    /// Holds the command of the most recent Send call; it is overwritten on each call, including
    /// calls that end in NotSupportedException.
    /// </summary>
    private MbusItemBase.EMbusCommand _command = MbusItemBase.EMbusCommand.AnswerAck;

    private readonly object _syncObjRead = new object(); // Sync Object to sync exclusive access to ReadAsyncBuffer

    /// <summary>
    /// When both locks are needed, Write takes this one first and the read lock inside it; Receive
    /// takes only the read lock, so the two are never taken in opposite order within this class.
    /// </summary>
    private readonly object _syncObjWrite = new object(); // Sync Object to sync exclusive access to WriteAsyncBuffer 
    #endregion // Members

    #region Events

    /// <summary>
    /// Raised after every Send that gets past the command switch, even when no frame was built and
    /// nothing was written.
    /// </summary>
    public event OnDataSendHandler OnDataSend;
    #endregion // Events

    /// <summary>
    /// CTor
    /// </summary>
    public MbusProtocolAsync()
      : base()
    {
    }

    /// <summary>
    /// CTor
    /// </summary>
    public MbusProtocolAsync( ICommunicationAsync communication_ )
      : base( communication_ )
    {
    }

    private void InvokeOnDataSend( ObjEventArgs evArgs_ )
    {
      // The delegate is copied to a local first so a handler removed between the null check and
      // the call cannot leave a null delegate to invoke.
      OnDataSendHandler outEvent = this.OnDataSend;
      if ( outEvent != null )
      {
        outEvent( this, evArgs_ );
      }
    }

    #region ProtocolAsyncBase overrides
    /// <summary>
    /// Property sais whether there is data to retrieve
    /// (receive with direct connection (null)),
    /// or number of Buffer, which data are ready (receive with SAB-connection)
    /// </summary>
    public override bool DataReady
    {
      get
      {
        return Communication.DataReady;
      }
    }

    /// <summary>
    /// (public override) Id (ProtocolAsyncBase.Id)
    /// </summary>
    public override int
      Id
    {
      get
      {
        return 1;
      }
    }

    /// <summary>
    /// public override (ProtocolAsyncBase.Send), sends command to a device
    /// </summary>
    public override void Send( Enum commandIn_, object dataIn_ )
    {
      MbusRWItemBase objCommon = null;
      MbusDataMasterSlaveBase dataMasterSlave = dataIn_ as MbusDataMasterSlaveBase;
      // Address and FCB flag used by the commands that take them from the shared base type; when
      // dataIn_ is not an MbusDataMasterSlaveBase, 254 and false are used.
      byte address = 254;
      bool fcb = false;
      if ( dataMasterSlave != null )
      {
        address = dataMasterSlave.Address;
        fcb = dataMasterSlave.FCB;
      }
      // Stored in the field so the last requested command is kept on the instance; the switch
      // below builds exactly one frame object per supported command.
      _command = (MbusItemBase.EMbusCommand)commandIn_;
      switch ( _command )
      {
          #region Command SlaveSelect
        case MbusItemBase.EMbusCommand.SlaveSelect:
          objCommon = new MbusSndNke( address );
          break;
          #endregion // Command SlaveSelect

          #region Command SlaveSelectReset
        case MbusItemBase.EMbusCommand.SlaveSelectReset:
          objCommon = new MbusSndUdApr( address, fcb );
          break;
          #endregion // Command SlaveSelectReset

          #region Command SlaveReset
        case MbusItemBase.EMbusCommand.SlaveReset:
          objCommon = new MbusSndUdAps( address, MbusSndUdAps.ResetSubcode.Calibration, 1, fcb ); 
          break;
          #endregion // Command SlaveReset

          #region Command SlaveSetPrimaryAddress
        case MbusItemBase.EMbusCommand.SlaveSetPrimaryAddress:
          // The struct-based commands need the derived MbusDataMasterSlaveStruct; any other data
          // type leaves objCommon null, so nothing is written for that call.
          MbusDataMasterSlaveStruct primarAddrStruct = dataIn_ as MbusDataMasterSlaveStruct;
          if ( primarAddrStruct != null )
          {
            MbusPrimAddrData dataSend = new MbusPrimAddrData( primarAddrStruct.PrimAddrStruct );
            objCommon = new MbusSndUdStruct( primarAddrStruct.Address, dataSend, primarAddrStruct.FCB );
          }
          break;
          #endregion

          #region Command SlaveSetMediumInformation
        case MbusItemBase.EMbusCommand.SlaveSetMediumInformation:
          MbusDataMasterSlaveStruct mediumStruct = dataIn_ as MbusDataMasterSlaveStruct;
          if ( mediumStruct != null )
          {
            MbusMediumData dataSend = new MbusMediumData( mediumStruct.MediumStruct );
            objCommon = new MbusSndUdStruct( mediumStruct.Address, dataSend, mediumStruct.FCB );
          }
          break;

          #endregion // Command SlaveSetMediumInformation

          #region Command SlaveSetSerialNumber
        case MbusItemBase.EMbusCommand.SlaveSetSerialNumber:
          MbusDataMasterSlaveStruct serialNumberStruct = dataIn_ as MbusDataMasterSlaveStruct;
          if ( serialNumberStruct != null )
          {
            MbusSerialNumberData dataSend = new MbusSerialNumberData( serialNumberStruct.SerialNumberStruct );
            objCommon = new MbusSndUdStruct( serialNumberStruct.Address, dataSend, serialNumberStruct.FCB );
          }
          break;
          #endregion // Command SlaveSetSerialNumber

          #region Command SlaveSetMeterReading
        case MbusItemBase.EMbusCommand.SlaveSetMeterReading:
          MbusDataMasterSlaveStruct meterReadingStruct = dataIn_ as MbusDataMasterSlaveStruct;
          if ( meterReadingStruct != null )
          {
            MbusMeterReadingData dataSend = new MbusMeterReadingData( meterReadingStruct.MeterReadingStruct );
            objCommon = new MbusSndUdStruct( meterReadingStruct.Address, dataSend, meterReadingStruct.FCB );
          }
          break;
          #endregion // Command SlaveSetMeterReading

          #region Command SlaveSetValues / MbusDataMasterSlave
        case MbusItemBase.EMbusCommand.SlaveSetValues:
          MbusDataMasterSlave dataMasterParam = dataIn_ as MbusDataMasterSlave;
          if ( dataMasterParam != null )
          {
            // Uses the address and FCB read through the base type above, whereas the struct and
            // Ess cases read them from their own cast object.
            objCommon = new MbusSndUdSd( address, dataMasterParam.Values, fcb );
          }
          break;
          #endregion // Command SlaveSetValues / MbusDataMasterSlave

          #region Command SlaveSetPowerReductionValues / MbusDataMasterSlaveEss
        case MbusItemBase.EMbusCommand.SlaveSetPowerReductionValues:
          MbusDataMasterSlaveEss dataMasterEssParam = dataIn_ as MbusDataMasterSlaveEss;
          if ( dataMasterEssParam != null )
          {
            objCommon = new MbusSndUdEss( dataMasterEssParam.Address, dataMasterEssParam.EnhSlaveSelectData, dataMasterEssParam.FCB );
          }
          break;
          #endregion // Command SlaveSetPowerReductionValues / MbusDataMasterSlaveEss

          #region Command SlaveReqUserData1
        case MbusItemBase.EMbusCommand.SlaveReqUserData1:
          objCommon = new MbusReqUd1( address, fcb );
          break;
          #endregion // Command SlaveReqUserData1

          #region Command SlaveReqUserData2 
        case MbusItemBase.EMbusCommand.SlaveReqUserData2:
          objCommon = new MbusReqUd2( address, fcb );
          break;
          #endregion // Command SlaveReqUserData2

        default:
          // Thrown before Write and before OnDataSend, so an unsupported command sends nothing and
          // raises no event.
          throw new NotSupportedException( String.Format( "Not supported command {0}", _command ) );
      }
      // A null frame (wrong data type for a struct, Ess or values command) skips the write, yet
      // the event below still fires with a null item.
      if ( objCommon != null )
      {
        Write( objCommon );
      }
      ObjEventArgs evArgs = new ObjEventArgs( _command, objCommon );
      InvokeOnDataSend( evArgs );
    }

    /// <summary>
    /// Write to communication device
    /// </summary>    
    public void Write( object objItem_ )
    {
      MemoryStream sendStream = null;
      // If cancellation is already pending here, no stream is created and the null check below
      // throws InvalidOperationException.
      if ( !CancellationPending )
      {
        MbusRWItemBase objCommon = objItem_ as MbusRWItemBase;
        if ( objCommon == null )
        {
          // Anything that is not an MbusRWItemBase, including null, is rejected before any stream
          // is allocated.
          throw new NotSupportedException( "object must be inherited from MbusRWItemBase and != null" );
        }
        lock ( _syncObjWrite )
        {
          sendStream = new MemoryStream();          
        }
        // The writer is disposed once the frame is serialised; the bytes are then taken straight
        // from sendStream below.
        using ( MbusStreamWriter mbusWriter = new MbusStreamWriter( sendStream ) )
        {
          objCommon.Write( mbusWriter );
        }
      }
      if ( sendStream == null )
      {
        throw new InvalidOperationException( "Tried to sent data for undefined dataWriteStream (==null)" );
      }
      if ( Communication == null )
      {
        throw new InvalidOperationException( "Tried to sent data for undefined communication (==null)" );
      }
      // Cancellation is checked again after serialising, so a cancel that arrives while the frame
      // is being encoded stops the device write.
      if ( !CancellationPending )
      {
        lock ( _syncObjWrite )
        {
          // Seekable devices are rewound so every telegram is written from position 0.
          if ( Communication.CanSeek )
          {
            Communication.Position = 0;
          }
          int length = (int)sendStream.Length;
          // GetBuffer returns the stream's internal array, which can be longer than the data
          // written, so the real Length is passed alongside it.
          byte[] dataBuffer = sendStream.GetBuffer();
          Communication.Write( dataBuffer, length );
          // On devices that can read asynchronously, a read is armed right after the write so the
          // slave's reply is caught; it runs under the read lock so it cannot overlap Receive.
          if ( Communication.CanReadAsync )
          {
            lock ( _syncObjRead )
            {
              ReadAsyncStart();
            }
          }
        }
      }
    }

    /// <summary>
    /// Receive from communication device
    /// </summary>
    public override object Receive( out Enum commandOut_, out object dataOut_ )
    {
      object objBuffer = null;
      // Defaults returned when cancellation is pending, when no communication device is set, or
      // when no frame can be parsed.
      commandOut_ = MbusItemBase.EMbusCommand.NotSet;
      dataOut_ = null;
      if ( !CancellationPending )
      {
        byte[] dataBuffer = null;
        int dataLength = 0;
        lock ( _syncObjRead )
        {
          if ( Communication != null )
          {
            // Seekable devices are rewound so every read starts at position 0, matching Write.
            if ( Communication.CanSeek )
            {
              Communication.Position = 0;
            }
            dataLength = Communication.Read( out dataBuffer );
          }
        }
        // A length of -1 marks the result as Error; GetMbusObject then returns null for the
        // non-positive length, so Error is what the caller receives.
        if ( dataLength == -1 ) 
        {
          commandOut_ = MbusItemBase.EMbusCommand.Error;
          dataOut_ = null;
        }

        // Returns null for an empty buffer or on a parse error, leaving the outputs at NotSet (or
        // Error from above) and the return value null.
        MbusItemBase readItem = GetMbusObject( dataBuffer, dataLength );
        if ( readItem != null )
        {
          objBuffer = readItem;
          // Frame kinds other than these three still return the parsed item, with the command left
          // at NotSet and no data.
          switch ( readItem.ItemId )
          {
            case MbusItemBase.EMbusItem.LongFrame:
              ProcessLongFrame( readItem as MbusLongFrame, out commandOut_, out dataOut_ );
              break;
            case MbusItemBase.EMbusItem.ShortFrame:
              ProcessShortFrame( readItem as MbusShortFrame, out commandOut_, out dataOut_ );
              break;
            case MbusItemBase.EMbusItem.SingleChar:
              ProcessSingleChar( readItem as MbusSingleChar, out commandOut_, out dataOut_ );
              break;
          }
        }
      }
      return objBuffer;
    }

    /// <summary>
    /// Processing a received SingleChar (E5) telegram 
    /// </summary>
    /// <param name="element_">The received SingleChar (E5) telegram object</param>
    /// <param name="commandOut_">The information of the command which is included in the telegram</param>
    /// <param name="dataOut_">The MbusDataSlaveMaster object, which includes the primary address</param>
    private void ProcessSingleChar( MbusSingleChar element_, out Enum commandOut_, out object dataOut_ )
    {
      dataOut_ = null;
      commandOut_ = MbusItemBase.EMbusCommand.NotSet;
      if ( element_ != null )
      {
        int singleCharVal = element_.SingleChar;
        // Only a single character equal to the ClearToSend value is recognised; any other
        // character leaves the command at NotSet and the data null.
        if ( singleCharVal == (int)MbusItemBase.EMbusCommand.ClearToSend )
        {
          commandOut_ = MbusItemBase.EMbusCommand.ClearToSend;
        }
      }
    }

    /// <summary>
    /// Processing a received ShortFrame (10h) telegram 
    /// </summary>
    /// <param name="frame_">The received ShortFrame (10h) telegram object</param>
    /// <param name="commandOut_">The information of the command which is included in the telegram</param>
    /// <param name="dataOut_">The MbusDataSlaveMaster object, which includes the primary address</param>
    private void ProcessShortFrame( MbusShortFrame frame_, out Enum commandOut_, out object dataOut_ )
    {
      dataOut_ = null;
      commandOut_ = MbusItemBase.EMbusCommand.NotSet;
      // A null here means the item reported ShortFrame but was not an MbusShortFrame.
      if ( frame_ == null )
      {
        throw new ArgumentNullException( "dataOut_" );
      }
      // The whole C field is compared with the Conflict value; in that case only the address is
      // passed on, with ACD and DFC forced to false.
      if ( frame_.CField == (byte)MbusItemBase.EMbusCommand.Conflict ) // COL or Frame Err
      {
        commandOut_ = MbusItemBase.EMbusCommand.Conflict;
        dataOut_ = new MbusDataSlaveMaster( frame_.AField, false, false );
      }
      else
      {
        // For ACK and NACK the C field is decoded again through MbusSlaveAnswerShort so the ACD
        // and DFC bits reach the data object; any other slave command leaves NotSet and null data.
        int slaveCommand = frame_.SlaveCommand;
        switch ( slaveCommand )
        {
          case (int)MbusItemBase.EMbusCommand.AnswerAck:
            commandOut_ = MbusItemBase.EMbusCommand.AnswerAck;
            MbusSlaveAnswerShort answerAck = new MbusSlaveAnswerShort( frame_.AField, frame_.CField );
            dataOut_ = new MbusDataSlaveMaster( answerAck.Address, answerAck.Acd, answerAck.Dfc );
            break;
          case (int)MbusItemBase.EMbusCommand.AnswerNAck:
            commandOut_ = MbusItemBase.EMbusCommand.AnswerNAck;
            MbusSlaveAnswerShort answerNAck = new MbusSlaveAnswerShort( frame_.AField, frame_.CField );
            dataOut_ = new MbusDataSlaveMaster( answerNAck.Address, answerNAck.Acd, answerNAck.Dfc );
            break;
        }
      }
    }

    /// <summary>
    /// Processing a received LongFrame (68h) telegram 
    /// </summary>
    /// <param name="frame_">The received LongFrame (68h) telegram object</param>
    /// <param name="commandOut_">The information of the command which is included in the telegram</param>
    /// <param name="dataOut_">The MbusDataSlaveMaster object, which includes the primary address</param>
    private void ProcessLongFrame( MbusLongFrame frame_, out Enum commandOut_, out object dataOut_ )
    {
      dataOut_ = null;
      commandOut_ = MbusItemBase.EMbusCommand.NotSet;
      // Used when the frame has no user data; no case handles AnswerAck, so such a frame yields
      // NotSet with null data.
      MbusItemBase.EMbusCommand typeResponse = MbusItemBase.EMbusCommand.AnswerAck;
      if ( frame_ != null )
      {
        if ( frame_.UserData != null )
        {
          typeResponse = frame_.UserData.Id;
        }
        // The response kind comes from the user data Id, not from the C field; each handled case
        // forwards the user data together with the address.
        switch ( typeResponse ) // sends from slave >> master 
        {
          case MbusItemBase.EMbusCommand.AnswerUserData1: // RSP_UD1 / 72h
            commandOut_ = MbusItemBase.EMbusCommand.AnswerUserData1;
            MbusSlaveAnswerShort answerUserData1 = new MbusSlaveAnswerShort( frame_.AField, frame_.CField );
            dataOut_ = new MbusDataSlaveMaster( answerUserData1.Address, answerUserData1.Acd, answerUserData1.Dfc, frame_.UserData );
            break;
          case MbusItemBase.EMbusCommand.AnswerUserData2: // 08h
            commandOut_ = MbusItemBase.EMbusCommand.AnswerUserData2;
            MbusSlaveAnswerShort answerUserData2 = new MbusSlaveAnswerShort( frame_.AField, frame_.CField );
            dataOut_ = new MbusDataSlaveMaster( answerUserData2.Address, answerUserData2.Acd, answerUserData2.Dfc, frame_.UserData );
            break;
          case MbusItemBase.EMbusCommand.SlaveValues: // 70h
            commandOut_ = MbusItemBase.EMbusCommand.SlaveValues;
            MbusSlaveAnswerShort slaveData = new MbusSlaveAnswerShort( frame_.AField, frame_.CField );
            // Unlike the other cases, slave value frames pass ACD and DFC as false instead of
            // decoding them from the C field.
            dataOut_ = new MbusDataSlaveMaster( slaveData.Address, false, false, frame_.UserData );
            break;
          case MbusItemBase.EMbusCommand.SlaveIdentification: // 271h
            commandOut_ = MbusItemBase.EMbusCommand.SlaveIdentification;
            MbusSlaveAnswerShort idData = new MbusSlaveAnswerShort( frame_.AField, frame_.CField );
            dataOut_ = new MbusDataSlaveMaster( idData.Address, idData.Acd, idData.Dfc, frame_.UserData );
            break;
        }
      }
    }

    /// <summary>
    /// Converts bytes with MbusDataContainer into an MbusItemBase object
    /// </summary>
    /// <param name="dataBuffer_">The input data buffer</param>
    /// <param name="dataLength_">The length of the input data buffer</param>
    /// <returns>The response as MbusItemBase derived object</returns>
    private MbusItemBase GetMbusObject( byte[] dataBuffer_, int dataLength_ )
    {
      MbusItemBase retData = null;
      // A null buffer or a length of 0 or less skips parsing entirely and returns null.
      if ( dataBuffer_ != null && dataLength_ > 0 )
      {
        MbusDataContainer container = new MbusDataContainer();
        using ( MbusStreamReader mbusReader = new MbusStreamReader( dataBuffer_, dataLength_ ) )
        {
          try
          {
            // The container detects the frame kind from the bytes; MbusRW holds the resulting item
            // after a successful parse.
            container.Parse( mbusReader );
            retData = container.MbusRW;
          }
          catch ( System.Exception ex )
          {
            // Parse errors are traced and swallowed, so callers see a null result instead of an
            // exception.
            ComTrace.Write( ex.ToString() );
          }
        }
      }
      return retData;
    }
    #endregion // ProtocolAsyncBase overrides
    
  } // MbusProtocolAsync class 
} // Namespace
