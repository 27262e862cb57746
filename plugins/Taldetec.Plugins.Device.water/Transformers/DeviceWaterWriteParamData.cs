/*
 * Writes caller-chosen parameter values to a water meter. The caller sets WriteData, ReadData and
 * optionally WriteModeImmediate before DoWork. DoWork refuses an empty write set, opens the
 * connection and runs WriteSorted, which hands both sets, device memory, the password calculator
 * and sorted bus and RAM writers to a WriteManagerWater and ends with an application reset.
 * GenerateData builds the parameter convertor from the same sets, with memory allocation and the
 * C-mode flag taken from the convertor's configuration.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Threading;

using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Language;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Helpers;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Protocol.Mbus.Interaction;

using Taldetec.Api.Threading;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Protocol.Mbus.Exceptions;

using Taldetec.Plugins.Device.water.WriteConvertors;
using Taldetec.Api.Oem;
using Taldetec.MbusCodec;
using Taldetec.Plugins.Device.Write;
using Taldetec.Plugins.Device.water.Write;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
using Taldetec.Api.Exception;
using Taldetec.Plugins.Device.water.Data;

#endregion
  
namespace Taldetec.Plugins.Device.water.Transformers 
{
  using Exception = System.Exception;

  /// <summary>
  /// Derives directly from DeviceWaterInteraction rather than the write base, so there is no
  /// identification check and no secondary selection in this class.
  /// </summary>
  public class DeviceWaterWriteParamData : DeviceWaterInteraction
  {
    /// <summary>
    /// The logger is per instance here, unlike the static loggers of the other write actions.
    /// </summary>
    private readonly ILogger _log = LoggerFactory.Inst.GetLogger (typeof (DeviceWaterWriteParamData));

    /// <summary>
    /// Values to write; readable only inside this class, and DoWork requires it to be non-null and
    /// non-empty.
    /// </summary>
    public DataItemsSet WriteData { private get; set; }
    /// <summary>
    /// Values read earlier, passed with WriteData to the manager and the convertor; DoWork does not
    /// check it.
    /// </summary>
    public DataItemsSet ReadData { protected get; set; }
    
    /// <summary>
    /// When true, GetDataConvertor switches each new convertor to immediate mode.
    /// </summary>
    public bool WriteModeImmediate { get; set; }

    public DeviceWaterWriteParamData (InteractionData interaction_)
      : base (EAction.WriteParamData, interaction_)
    {
      ReadData = null;
      WriteData = null;
    }

    /// <summary>
    /// When interaction is ready.
    /// </summary>
    protected override void InteractionReady ()
    {
    }

    public override void DoWork (Object sender_, DoWorkEventArgs evArgs_)
    {
      string pluginName = OemSettings.GetOemPluginName (DeviceId);
      
      _log.DebugFormat ("DEV: {0}, Start ({1})", pluginName, this);

      Condition answer = null;

      // Broadcast addressing is set even when the check below ends the action.
      SetAddrBroadcast();

      // A null or empty write set ends the action with Terminate before any connection is opened,
      // reported through ActionInfo with Errors.InvalidPasswordFormat.
      if (WriteData == null || WriteData.Count == 0)
      {
        ActionInfo (Errors.InvalidPasswordFormat);
        ExitCode = DefaultExitCondition.EExitCode.Terminate;

        return;
      }
      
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
        // A missing answer while opening maps to DevNoAnswer; during writing the same exception
        // maps to Terminate.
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
          // WriteSorted returns the manager's answer, followed by the reset answer when the
          // manager succeeded.
          answer = WriteSorted ();

          if (answer == MbusCondition.DefDataOk)
          {
            // Even after success a final break check runs, so a late cancel ends as UserBreak.
            DoBreakCheck();
          }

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
            // Closing runs whenever opening succeeded; a closing failure of this type is only
            // logged.
            CloseConnection ();
          }
          catch (TaldetecCommunicationNotSetException ex)
          {
            _log.Debug (ex);
          }

          TransferredBytesCounter.OutputMeasureTransferedBytes ("WriteParam");
        }
      }
      
      ExitCode = exitCode;

      _log.DebugFormat ("DEV: {0}, ExitCode={1}", pluginName, ExitCode);
    }

    private Condition WriteSorted ()
    {
      WriteManagerWater writeManager = CreateWriteManager ();
      // The manager's WriteSorted is called with null; only on DefDataOk does an application reset
      // follow, and its answer becomes the result.
      Condition answer = writeManager.WriteSorted (null);

      if (answer == MbusCondition.DefDataOk)
      {
        answer = SndAppResetPerm (10);
      }

      return answer;
    }

    private WriteManagerWater CreateWriteManager ()
    {
      var writeManager = new WriteManagerWater (this, this);
      writeManager.ReadData = ReadData;
      writeManager.WriteData = WriteData;
      writeManager.PwdCalculator = PwdCalculator;
      writeManager.DevMemory = DevMemory;
      writeManager.MBusWriterSorted = new MBusWriterSorted (this);
      // The cast picks this object's IWriteRam role for the RAM writer, which shares DevMemory
      // with the manager.
      writeManager.RamWriterSorted = new RamWriterSorted (DevMemory, (IWriteRam)this);

      return writeManager;
    }
    
    /// <summary>
    /// Virtual so a subclass can supply another parameter convertor; WriteData goes to it directly,
    /// and immediate mode is applied after construction.
    /// </summary>
    protected virtual DataConvertorWaterWriteParamData GetDataConvertor (int devUserName_, int devicePwd_)
    {
      var dataConvertor = new DataConvertorWaterWriteParamData (DevMemory, ValuesMapMBus, WriteData, devUserName_, devicePwd_);

      if (WriteModeImmediate)
      {
        dataConvertor.SetImmediateMode ();
      }

      return dataConvertor;
    }
    
    protected override DataConvertorWaterWriteBase GenerateData ()
    {
      int devUserName, devUserPassword;

      // Authorization is computed first because its two values are convertor constructor
      // arguments.
      CalcAuthorization (out devUserName, out devUserPassword);

      DataConvertorWaterWriteBase dataConvertor = GetDataConvertor (devUserName, devUserPassword);

      MemoryAllocation memoryAlloc = DevMemory.CreateMemoryAllocation (dataConvertor.Configuration);
      // The allocation comes from device memory according to the convertor's own configuration and
      // must be set before GenerateFrom.
      dataConvertor.SetMemoryAllocation (memoryAlloc);
      // The C-mode flag is copied from the convertor's configuration before generation runs.
      dataConvertor.IsCMode = dataConvertor.Configuration.IsCMode;

      // Items are generated from the values to write and the values read earlier, in that argument
      // order.
      dataConvertor.GenerateFrom (WriteData, ReadData);

      return dataConvertor;
    }
  }
}
