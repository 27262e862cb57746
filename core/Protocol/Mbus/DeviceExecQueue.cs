/*
 * Execution queue tied to one M-Bus state object, a protocol instance and an optional notification
 * owner, all fixed in the constructor. Starting it first reports a telegram-processing action to
 * that owner and then runs the base queue start.
 */
namespace Taldetec.Protocol.Mbus
{
  using Taldetec.Api.Mbus.Interaction;
  using Taldetec.Api.Core;
  using Taldetec.Api.Threading;

  public class DeviceExecQueue : ExecAsyncQueue
  {
    #region Properties 
    public MbusStateData StateData { get; private set; }

    public MbusProtocolAsync Protocol { get; private set; } 
       
    public IActionNotification ActionNotification { get; private set; }

    protected ActionNotification ActionNotificationImplementation { get; set; }
    #endregion // Properties

    #region CTors
    public DeviceExecQueue( MbusStateData stateData_, MbusProtocolAsync protocol_, IActionNotification actionNotificationOwner_ )
    {
      this.StateData = stateData_;
      this.ActionNotification = actionNotificationOwner_;
      this.Protocol = protocol_; 
    }
    #endregion // CTors
    
    public override void Start()
    {
      // Started is raised before base.Start, so the owner hears of the action before queued work
      // runs; with no owner the queue simply starts.
      if (this.ActionNotification != null)
      {
        ActionEventArgs actionEv = new ActionEventArgs(EAction.ProcessingOfTelegram);
        this.ActionNotification.Started(this, actionEv);
      }
      base.Start();
    }
  
  } // DeviceExecQueue class
}
