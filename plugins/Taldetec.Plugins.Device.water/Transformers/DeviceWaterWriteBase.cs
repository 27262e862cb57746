/*
 * Runs a write session against a water meter whose identification was captured earlier. DoWork
 * checks that stored identification and opens the connection. Write then resets the application
 * and reads the main data. It confirms the device still matches the stored identification and is
 * allowed, selects it by secondary address, checks its clock and lets a subclass read extra data.
 * Finally it builds items through a subclass-supplied convertor and writes bus items and then RAM
 * items. Each step returns a Condition, and the sequence stops at the first one that is not
 * DefDataOk. DoWork maps that Condition, or a thrown exception, to ExitCode. Once the open
 * succeeds, it closes the connection and logs transferred bytes in a finally block.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Language;
using Taldetec.MbusCodec;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.ReadConvertors;
using Taldetec.Plugins.Device.water.WriteConvertors;
using Taldetec.Plugins.Device.Write;

using Taldetec.Protocol.Mbus.Exceptions;
using Taldetec.Protocol.Mbus.Interaction;

#endregion
  
namespace Taldetec.Plugins.Device.water.Transformers 
{
  using Exception = System.Exception;
  using DataItemDeviceConfiguration = Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration;

  /// <summary>
  /// DeviceWaterWriteBase class.
  /// </summary>
  internal abstract class DeviceWaterWriteBase : DeviceWaterInteraction
  {
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger (typeof (DeviceWaterWriteBase));
    
    /// <summary>
    /// Subclasses return the convertor that turns device memory and identification into write
    /// items; the two ints are the values CalcAuthorization produced for this session.
    /// </summary>
    protected abstract DataConvertorWaterWriteBase GetDataConvertor (int devUserName_, int devUserPassword_);

    /// <summary>
    /// Must be set by the caller before DoWork; when it is null or not valid, DoWork terminates
    /// without opening a connection, and Write compares the freshly read identification against it.
    /// </summary>
    public DeviceDataItemsWater IdentDataSet { get; set; }
    
    /// <summary>
    /// Rebuilds the caller's interaction data with null in the second and last positions, so the
    /// base receives only the device id, session, state, protocol, notification and credentials.
    /// </summary>
    protected DeviceWaterWriteBase (EAction actionId_, InteractionData interaction_) 
      : base (
      actionId_, 
      new InteractionData (
      interaction_.DeviceId, 
      null, 
      interaction_.DeviceSession, 
      interaction_.StateData, 
      interaction_.Protocol, 
      interaction_.ActionNotification, 
      interaction_.UserName, 
      interaction_.UserPassword,
      null)
      )
    {
      IdentDataSet = null;
    }
    
    /// <summary>
    /// Callback on ready ident.
    /// </summary>
    protected override void InteractionReady()
    {
    }
    
    /// <summary>
    /// Hook called by Write after the date check and before device memory is updated; the default
    /// passes the condition through, and any result other than DefDataOk stops the write.
    /// </summary>
    protected virtual Condition ReadAdditionalData (Condition condition_)
    {
      return condition_;
    }
    
    /// <summary>
    /// Start of one of WRITE interaction
    /// </summary>
    /// <param name="sender_"></param>
    /// <param name="evArgs_"></param>
    public override void DoWork (Object sender_, DoWorkEventArgs evArgs_)
    {
      string pluginName = OemSettings.GetOemPluginName (DeviceId);
      
      _log.DebugFormat ("DEV: {0}, Start ({1})", pluginName, this);
      
      // Поля базового класса
      ValuesList.Clear();
      LastReceivedTelegram = null;
      
      // Поля этого класса
      if (IdentDataSet == null)
      {
        // Without a stored identification there is nothing to compare the device against, so the
        // action is reported and terminated before any bus traffic.
        ActionError (Errors.CannotFindDeviceIdentification, ErrorEventArgs.ESeverity.Warning);
        ExitCode = DefaultExitCondition.EExitCode.Terminate;

        return;
      }

      ECheckIdentErrors identErrorCode = IdentDataSet.ValidState();

      if (identErrorCode != ECheckIdentErrors.NoError)
      {
        ActionError (Errors.DeviceIdentificationError, ErrorEventArgs.ESeverity.Warning);
        ExitCode = DefaultExitCondition.EExitCode.Terminate;

        return;
      }

      Condition answer = null;

      // Addressing starts as broadcast; Write later selects the specific device through
      // DoSecondarySelection.
      SetAddrBroadcast();

      // InnerFault is the starting exit code and remains only if no later branch replaces it.
      DefaultExitCondition.EExitCode exitCode = DefaultExitCondition.EExitCode.InnerFault;

      // ->>> Delay
      Thread.Sleep (0);
      TransferredBytesCounter.StartMeasureTransferedBytes ();

      bool isOk = false;

      try
      {
        OpenConnection ();
        isOk = true;
      }
      catch (TaldetecCommunicationBlockedException ex)
      {
        exitCode = DefaultExitCondition.EExitCode.Terminate;

        _log.Debug (ex);

        // ActionError's result decides whether the failure is absorbed: on false the exit code is
        // stored and the exception rethrown; otherwise isOk stays false and the write block is
        // skipped.
        if (!ActionError (Errors.CommunicationPortBusy, ErrorEventArgs.ESeverity.Warning))
        {
          ExitCode = exitCode;

          throw;
        }
      }
      catch (TaldetecNoAnswerFromDeviceException ex)
      {
        exitCode = DefaultExitCondition.EExitCode.DevNoAnswer;

        _log.Debug (ex);

        if (!ActionError (Errors.DeviceNotResponding, ErrorEventArgs.ESeverity.Warning))
        {
          ExitCode = exitCode;

          throw;
        }
      }
      catch (TaldetecCommunicationNotSetException ex)
      {
        exitCode = DefaultExitCondition.EExitCode.Terminate;

        _log.Debug (ex);

        if (!ActionError (Errors.CommunicationPortBusy, ErrorEventArgs.ESeverity.Warning))
        {
          ExitCode = exitCode;

          throw;
        }
      }

      if (isOk)
      {
        try
        {
          answer = Write();

          if (answer == MbusCondition.DefDataOk)
          {
            // A successful sequence still gets a final break check, so a cancel raised at the very
            // end ends as UserBreak instead of success.
            DoBreakCheck();
          }

          // DoAnswerCheck turns the returned Condition into an exit code through the ref argument.
          DoAnswerCheck(answer, ref exitCode);
        }
        catch (BreakException ex)
        {
          // A user break is only logged and never rethrown.
          exitCode = DefaultExitCondition.EExitCode.UserBreak;

          _log.Debug (ex);
        }
        catch (TaldetecNoAnswerFromDeviceException ex)
        {
          // A missing answer during the write maps to Terminate, unlike DevNoAnswer when it
          // happens while opening.
          exitCode = DefaultExitCondition.EExitCode.Terminate;

          _log.Debug (ex);

          if (!ActionError (Errors.DeviceNotResponding, ErrorEventArgs.ESeverity.Warning))
          {
            ExitCode = exitCode;

            throw;
          }
        }
        catch (TaldetecCommunicationNotSetException ex)
        {
          exitCode = DefaultExitCondition.EExitCode.Terminate;

          _log.Debug (ex);

          if (!ActionError (Errors.CommunicationPortBusy, ErrorEventArgs.ESeverity.Warning))
          {
            ExitCode = exitCode;

            throw;
          }
        }                
        catch (Exception ex) 
        {
          exitCode = DefaultExitCondition.EExitCode.Terminate;

          _log.Error (ex);  

          if (!ActionError (Errors.ErrorWriteData, ErrorEventArgs.ESeverity.Warning))
          {
            ExitCode = exitCode;

            throw;
          }
        }
        finally
        {
          try
          {
            // Close failures of this type are swallowed so they cannot replace the outcome already
            // held in exitCode.
            CloseConnection ();
          }
          catch (TaldetecCommunicationNotSetException ex)
          {
            _log.Debug (ex);
          }

          TransferredBytesCounter.OutputMeasureTransferedBytes ("Write");
        }
      }
      
      ExitCode = exitCode;

      _log.DebugFormat ("DEV: {0}, ExitCode={1}", pluginName, ExitCode);
    }
    
    private Condition Write()
    {
      // The application reset comes first; this and every later failing step returns its answer at
      // once.
      Condition answer = SndAppResetPerm (10);

      if (answer == MbusCondition.DefDataOk)
      {
        Thread.Sleep (0);
        DoBreakCheck ();
      }
      else
      {
        return answer;
      }      

      answer = REQ_UD2_Main (10);

      if (answer == MbusCondition.DefDataOk)
      {
        Thread.Sleep (0);
        DoBreakCheck ();
      }
      else
      {
        return answer;
      }

      DataItemDeviceConfiguration.DeviceDataItems identDataSetDevice = null;

        identDataSetDevice = new DeviceDataItemsWater ();
        // IdentificationReady fills a new item set for the connected device, which is then
        // compared with IdentDataSet so writes only go to the same meter.
        IdentificationReady (identDataSetDevice);

      ECheckIdentErrors identCode = identDataSetDevice.IsSameIdentification (IdentDataSet);

      if (identCode == ECheckIdentErrors.NoError)
      {
        if (IsAllowedDevice ())
        {
          answer = DoSecondarySelection ();
        }
        else
        {
          // A matching but disallowed device yields DefDataNotOk without the error report that a
          // mismatch gets.
          answer = MbusCondition.DefDataNotOk; 
        }
      }
      else
      {
        ActionError (Errors.InternalDataFault, ErrorEventArgs.ESeverity.Warning);
        answer = MbusCondition.DefDataNotOk;
      }

      if (answer != MbusCondition.DefDataOk)
      {
        return answer;
      }

      if (!CheckDateTimeOfDevice (IdentDataSet))
      {
        ActionError (Errors.DeviceErrorDateTime, ErrorEventArgs.ESeverity.Warning);
        answer = MbusCondition.DefDataNotOk;
      }

      if (answer != MbusCondition.DefDataOk)
      {
        return answer;
      }

      answer = ReadAdditionalData (answer);
      
      if (answer != MbusCondition.DefDataOk)
      {
        return answer;
      }

      // Device memory is updated before the convertor allocates memory from its configuration and
      // generates items.
      UpdateDeviceMemory ();

      int devUserName, devUserPassword;

      CalcAuthorization (out devUserName, out devUserPassword);

      DataConvertorWaterWriteBase dataConvertor = GetDataConvertor (devUserName, devUserPassword);

      MemoryAllocation memoryAlloc = DevMemory.CreateMemoryAllocation (dataConvertor.Configuration);
      dataConvertor.SetMemoryAllocation (memoryAlloc);      

      // GenerateFrom receives both the freshly read identification and the stored one.
      dataConvertor.GenerateFrom (identDataSetDevice, IdentDataSet);

        List<MemoryBlock> modifiedMemory = new List<MemoryBlock>();
        DevMemory.GetModified(ref modifiedMemory);
          
        var sortAndWrite = new MBusWriterSorted(this);
        List<MbusValue> itemsToWrite = dataConvertor.Items.ToList();
        // The RAM write runs only after the bus items were written.
        answer = sortAndWrite.WriteItems (itemsToWrite);

        if (answer != MbusCondition.DefDataOk)
        {
          return answer;
        }

        //  Mbus->Ram
        var writerRamSorted = new RamWriterSorted(DevMemory, this); 
        // Prepare is called before any RAM item is written.
        writerRamSorted.Prepare();
        // RAM items come from the convertor's value container rather than from its Items list.
        List<MbusValue> ramValuesToWrite = ItemValuesContainer.GetRamItemsFromContainer (dataConvertor.ItemValuesContainer);
        answer = writerRamSorted.WriteItems (ramValuesToWrite);
        
        if (answer == MbusCondition.DefDataOk)
        {
          // A final application reset follows only a successful RAM write, and its answer becomes
          // the result.
          answer = SndAppResetPerm (10);
        }
        
        return answer;
    }
  }
}
