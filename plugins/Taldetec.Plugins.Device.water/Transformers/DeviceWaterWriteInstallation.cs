/*
 * Writes installation parameters to a water meter. It reuses the base class's convertor hook and
 * IdentDataSet but replaces DoWork with its own copy of the open, write and close flow, which
 * skips the identification checks. Its Write hands the whole exchange to a WriteManagerWater built
 * with empty read and write item sets, device memory, the password calculator and a sorted bus
 * writer. GenerateData rebuilds the convertor from a newly identified item set and IdentDataSet.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Threading;

using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Oem;
using Taldetec.Api.Threading;
using Taldetec.Language;
using Taldetec.MbusCodec;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.water.Data;
using Taldetec.Plugins.Device.water.Write;
using Taldetec.Plugins.Device.water.WriteConvertors;
using Taldetec.Plugins.Device.Write;

using Taldetec.Protocol.Mbus.Exceptions;
using Taldetec.Protocol.Mbus.Interaction;

#endregion
  
namespace Taldetec.Plugins.Device.water.Transformers 
{
  using Exception = System.Exception;

  /// <summary>
  /// Function: Write installation parameters to device.
  /// </summary>
  internal class DeviceWaterWriteInstallation : DeviceWaterWriteBase
  {
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger (typeof (DeviceWaterWriteInstallation));

    public DeviceWaterWriteInstallation (InteractionData interaction_)
         : base (EAction.WriteDeviceInstallation, interaction_)
    {
    }

    /// <summary>
    /// Create convertor to convert a ram data to writed telegrams
    /// </summary>
    /// <returns></returns>
    protected override DataConvertorWaterWriteBase GetDataConvertor (int devUserName_, int devUserPassword_)
    {
      // Uses the current DevMemory and ValuesMapMBus with the session authorization produced by
      // CalcAuthorization.
      return new DataConvertorWaterWriteInstallation (DevMemory, ValuesMapMBus, devUserName_, devUserPassword_);
    }

    /// <summary>
    /// Same exception handling and exit-code mapping as the base DoWork, but IdentDataSet is not
    /// checked first, so the action proceeds even when it is null.
    /// </summary>
    public override void DoWork (Object sender_, DoWorkEventArgs evArgs_)
    {
      string pluginName = OemSettings.GetOemPluginName (DeviceId);
      
      _log.DebugFormat ("DEV: {0}, Start ({1})", pluginName, this);
      
      // Поля базового класса
      ValuesList.Clear();
      LastReceivedTelegram = null;

      Condition answer = null;

      // Broadcast addressing is set before opening; no secondary selection is done in this class.
      SetAddrBroadcast();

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

        if (!ActionError (Errors.CommunicationPortBusy, ErrorEventArgs.ESeverity.Warning))
        {
          ExitCode = exitCode;

          throw;
        }
      }
      catch (TaldetecNoAnswerFromDeviceException ex)
      {
        // A missing answer while opening maps to DevNoAnswer, while the same exception during the
        // write maps to Terminate.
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
          // Write is this class's private method, not the base sequence, so no reset or
          // identification comparison happens here.
          answer = Write();

          if (answer == MbusCondition.DefDataOk)
          {
            DoBreakCheck();
          }

          // DoAnswerCheck maps the manager's Condition to the exit code through the ref argument.
          DoAnswerCheck(answer, ref exitCode);
        }
        catch (BreakException ex)
        {
          exitCode = DefaultExitCondition.EExitCode.UserBreak;

          _log.Debug (ex);
        }
        catch (TaldetecNoAnswerFromDeviceException ex)
        {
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
            // The connection is closed whenever opening succeeded, whatever the write outcome.
            CloseConnection ();
          }
          catch (TaldetecCommunicationNotSetException ex)
          {
            _log.Debug (ex);
          }

          // Transferred bytes are logged under this action's own label.
          TransferredBytesCounter.OutputMeasureTransferedBytes ("SendInstallationTelegrams");
        }
      }
      
      ExitCode = exitCode;

      _log.DebugFormat ("DEV: {0}, ExitCode={1}", pluginName, ExitCode);
    }
    
    private Condition Write()
    {
      WriteManagerWater writeManager = CreateWriteManager ();

      // SendInstallationTelegrams does all the bus work, and its Condition is returned unchanged
      // with no trailing application reset.
      Condition answer = writeManager.SendInstallationTelegrams ();

      return answer;
    }

    private WriteManagerWater CreateWriteManager ()
    {
      // The interaction itself fills both constructor arguments of the manager.
      var writeManager = new WriteManagerWater (this, this);
      // Read and write sets start empty, and no RAM writer is assigned, unlike in the
      // parameter-data action.
      writeManager.ReadData = new DeviceDataItemsWater ();
      writeManager.WriteData = new DeviceDataItemsWater ();
      writeManager.PwdCalculator = PwdCalculator;
      writeManager.DevMemory = DevMemory;
      writeManager.MBusWriterSorted = new MBusWriterSorted (this);

      return writeManager;
    }

    /// <summary>
    /// Builds the installation convertor from a freshly identified item set and IdentDataSet; no
    /// memory allocation is set on it here, unlike in the base Write.
    /// </summary>
    protected override DataConvertorWaterWriteBase GenerateData ()
    {
      DeviceDataItemsWater deviceData = new DeviceDataItemsWater ();
      IdentificationReady (deviceData);

      int devUserName, devUserPassword;

      // Authorization values must exist before the convertor is created, because they are
      // constructor arguments.
      CalcAuthorization (out devUserName, out devUserPassword);

      DataConvertorWaterWriteBase dataConvertor = GetDataConvertor (devUserName, devUserPassword);

      dataConvertor.GenerateFrom (deviceData, IdentDataSet);

      return dataConvertor;
    }
  }
}
