/*
 * Session for the device plugin with id 4, tying this plugin's queues, data items and progress
 * figures into the shared session base. CreateNewExecQueue is the main path: it refuses while a
 * step is still running, detaches a finished queue, requests the com port, builds InteractionData,
 * picks a queue class by exec type, then calls Init and subscribes to events. The communication
 * types, the read state manager and the root session are static, so every instance of this class
 * shares them. Data items get one tweak for RadioRelevant; the other creation goes to
 * DataItemCreatorCaloric.
 */
using System;

using Taldetec.Api;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Commands;
using Taldetec.Api.Commands.Interfaces;
using Taldetec.Api.Core;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Memory;
using Taldetec.Plugins.Device.caloric.Queues;
using Taldetec.Plugins.Device.caloric.Write;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.Threading;
using Taldetec.Plugins.Device.caloric.Transformers;


namespace Taldetec.Plugins.Device.caloric
{
//--------------------------------------------------------------------------------------------------
public class DeviceSessionObrito : DeviceSessionBase
{
    /// <summary>
    /// Per-instance logger; both argument-checking methods below write to it before throwing.
    /// </summary>
    private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceSessionObrito));
    /// <summary>
    /// Static and passed by ref to the base constructor, so every session of this class shares one
    /// list.
    /// </summary>
    private static CommunicationTypeList _staticCommunicationTypes;       // for super class
    /// <summary>
    /// Shared by all instances in the same way as the communication type list, through the base
    /// constructor's ref parameter.
    /// </summary>
    private static StateManagerDeviceRead _staticStsMngrDevRead = new StateManagerDeviceRead();

    private AlbatrosIdCaloric _sessionAlbatrosId = new AlbatrosIdCaloric();
    /// <summary>
    /// Static, so the first DeviceSessionObrito ever constructed becomes the root for all later
    /// ones; nothing shown resets it.
    /// </summary>
    private static DeviceSessionObrito _rootSession = null;
    public override int            PluginId => 4;
    public override AlbatrosId     SessionAlbatrosId => _sessionAlbatrosId;

    /// <summary>
    /// Channels come from the DeviceStaticData singleton's settings, so all sessions see the same
    /// list.
    /// </summary>
    public override CommunicationChannelList CommunicationChannels => Singleton<DeviceStaticData>.Inst.PluginDeviceSettings.CommunicationChannels;

    [System.ComponentModel.ReadOnly(true)]
    public override DeviceSession  RootSession => _rootSession;

    public DeviceSessionObrito(DeviceSessionForwardData forwardData_ = null)
      : base(ref _staticCommunicationTypes, ref _staticStsMngrDevRead, forwardData_)
    {
        // Later sessions leave the root untouched, so RootSession always returns the first
        // instance.
        if (_rootSession == null)
            _rootSession = this;
    }

    protected override void InitDeviceSpecific()
    {
        UserPasswordIn = "   ";

        WriteDefaultSettingsCmd = new WriteDefaultSettingsCommand();
        ClearDeviceErrCmd       = new ClearDeviceErrorsCommand();

        // Flags are combined with bitwise OR, so a feature not listed here is off for this plugin.
        Features = EFeatures.Remove
                 | EFeatures.Install
                 | EFeatures.ClearDevicesErrors
                 | EFeatures.WriteDefaultSettings
                 ;
    }

    //--------------------------------------------------------------------------------------------------
    //  PluginsInterface
    //--------------------------------------------------------------------------------------------------
    protected override ExecAsyncQueue CreateNewExecQueue(EExecType execType_, DataItemsSet writeData_)
    {
        // A queue whose current step has not finished is kept; the caller gets null and a
        // SessionBusy warning through the error handler, so callers must handle a null result.
        if (ExecQueue != null && !ExecQueue.CurrentExecStepFinished)
        {
            WarningEvent warningEvent = new WarningEvent((Enum)Errors.SessionBusy);
            execQueue_OnError(this, warningEvent);
            return null;
        }

        // A finished queue is unhooked and cleared before being replaced, so its handlers do not
        // fire alongside the new queue's.
        if (ExecQueue != null)
        {
            ExecQueue.OnFinished            -= execQueue_OnFinished;
            ExecQueue.OnActionQueueFinished -= execQueue_OnActionQueueFinished;
            ExecQueue.Clear();
            ExecQueue = null;
        }

       // Must run before InteractionData is built, because the returned protocol object is passed
       // into it.
       MbusProtocol = ComManager.RequestComPort(GetSessionId(), ActionNotification);

        ExecCreateConnection = new ExecCreateConnection(ActionNotification, this);
        UpdateUserSecurity();

        var interactionData = new InteractionData(PluginId, null, this, StateData, MbusProtocol, ActionNotification,
                                                  UserName, UserPassword, MbusValuesUserData72);

        // An explicit cast: null stays null, but a set of another type throws
        // InvalidCastException, even for read types that never use it.
        DeviceDataItemsCaloric devDataItem = (DeviceDataItemsCaloric)writeData_;

        switch (execType_)
        {
            // ReadAll and ReadParam ignore writeData_ entirely.
            case EExecType.ReadAll: 
                ExecQueue = new ReadAllExecQueueCaloric(interactionData, ExecCreateConnection);
                break;

            case EExecType.ReadParam:
                ExecQueue = new ReadParamExecQueueCaloric(interactionData, ExecCreateConnection);
                break;

            // The two write types differ only in the final flag: true for WriteAndRestart, false
            // for WriteAndContinue.
            case EExecType.WriteAndRestart:
                ExecQueue = new WriteExecQueueCaloric(interactionData, ExecCreateConnection, writeData_, true);
                break;

            case EExecType.WriteAndContinue:
                ExecQueue = new Queues.WriteExecQueueCaloric(interactionData, ExecCreateConnection, writeData_, false);
                break;

            // ClearErrors, Install and WriteDefaultSettings get the cast item rather than the raw
            // set.
            case EExecType.ClearErrors:
                ExecQueue = new WriteClearErrorsExecQueueCaloric(interactionData,
                                                                 ExecCreateConnection, devDataItem);
                break;

            case EExecType.Install:
                ExecQueue = new WriteInstallExecQueueCaloric(interactionData,
                                                             ExecCreateConnection, devDataItem);
                break;

            case EExecType.WriteDefaultSettings:
                ExecQueue = new WriteDefSetExecQueueCaloric(interactionData,
                                                            ExecCreateConnection, devDataItem);
                break;

            // By this point the old queue is already detached and a com port requested, yet the
            // method still throws.
            default:
                string msg = "Parameter 'execType_' has unknown value ({0}='{1}')";
                msg = string.Format(msg, (int)execType_, execType_.GetName());
                _log.Error(msg, null);
                throw new ArgumentOutOfRangeException("execType_", execType_, msg);
        }

        // Init runs before the event handlers are attached.
        ExecQueue.Init();

        ExecQueue.OnFinished            += execQueue_OnFinished;
        ExecQueue.OnActionQueueFinished += execQueue_OnActionQueueFinished;
        ExecQueue.OnError               += execQueue_OnError;

        return ExecQueue;
    }

    
    //--------------------------------------------------------------------------------------------------
    //  Abstracts
    //--------------------------------------------------------------------------------------------------
    protected override DeviceSessionBase  CreateDeviceSession(DeviceSessionForwardData forwardData_ = null)                      => new DeviceSessionObrito(forwardData_);
    public    override DeviceDataItemsSet CreateNewDataItems(int deviceId_ = 0)                                                 => new DeviceDataItemsCaloric(deviceId_);
    public    override DataItem           CreateNewDataItem(int            id_            , DbString             valueAsString_
                                                           ,bool           isValid_       , bool                 isUndefined_ , bool  isHidden_,      bool isReadOnly_
                                                           ,DeviceDataItemsSet items_     , DataItemCategory     category_    , DataItemDependencies dependencies_, bool onlyIfCollection_=false)
    {
        // Maps the numeric id to EDataItem, passing EDataItem.None as the default argument.
        EDataItem  edataItem = id_.GetEnumValue(EDataItem.None);

        // Only RadioRelevant is adjusted: read-only and visible becomes hidden, e.g. (isReadOnly
        // true, isHidden false) gives hidden; every other combination passes through unchanged.
        if (edataItem == EDataItem.RadioRelevant)
        {
            if (isReadOnly_ && !isHidden_)
            {
                isHidden_ = true;
            }
        }

        return DataItemCreatorCaloric.CreateNewDataItemCaloric(id_            , valueAsString_
                                                              ,isValid_       , isUndefined_ , isHidden_, isReadOnly_
                                                              ,items_         , category_    , dependencies_, onlyIfCollection_);
    }

    //--------------------------------------------------------------------------------------------------
    //  PluginsCopyCtrl
    //--------------------------------------------------------------------------------------------------
    public override int GetMaxValueForProgressBar(ECommandType  cmdType_, ECommandId cmdId_)
    {
        // Never returned as 0, because any type not listed below, including None, throws.
        int maxValue = 0;

        switch (cmdType_)
        {
            case ECommandType.WriteDefaultSettings: maxValue =  45;  break;
            // Both write variants share the same maximum of 80.
            case ECommandType.WriteAndRestart     :
            case ECommandType.WriteAndContinue    : maxValue =  80; break;
            case ECommandType.ClearErrors         : maxValue =  39; break;
            case ECommandType.ReadParam           : maxValue =  17; break;
            case ECommandType.Install             : maxValue =  98; break;
            default:
                string msg = "Unspported Command Type {0}='{1}' (cmdId={2}='{3}')";
                msg = string.Format(msg, (int)cmdType_, cmdType_.GetName()
                                        ,(int)cmdId_  , cmdId_ .GetName());
                _log.Error(msg, null);
                throw new ArgumentOutOfRangeException("cmdType_", cmdType_, msg);
        }

        return maxValue;
    }


    public override IExpectedPackages GetExpectedPackages(ECommandType cmdType_, ECommandId cmdId_)
    {
        // None is rejected before the switch with InvalidEnumArgumentException instead of reaching
        // the base class.
        if (cmdType_ == ECommandType.None)
        {
            string msg = "The parameter 'cmdType_' must not be NONE!";
            _log.Error(msg, null); 
            throw new System.ComponentModel.InvalidEnumArgumentException(msg);
        }

        IExpectedPackages expectedPackages = null;

        switch (cmdType_)
        {
            // Only Install gets plugin-specific counts; every other type uses the base class
            // result.
            case ECommandType.Install: expectedPackages = new ExpectedPackages(1,1,3);
                break;

            default: expectedPackages = base.GetExpectedPackages(cmdType_, cmdId_);
                break;
        }

        return expectedPackages;
    }
}

}
