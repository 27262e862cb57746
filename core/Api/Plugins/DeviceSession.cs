using System;
using System.Collections.Generic;
using System.ComponentModel;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;

using Taldetec.Api.Commands;
using Taldetec.Api.Commands.Interfaces;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Threading;

using Taldetec.Api.Common.Communication;

using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;



namespace Taldetec.Api.Plugins
{

	/// <summary>
	/// Represents an active user-manipulated session used by each plug-in
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class DeviceSession
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceSession));

        public abstract int PluginId{get;}

        #region Session Id's and Level

        private Guid _sessionId = Guid.NewGuid();
        
        [ReadOnly(true)]
        public abstract DeviceSession RootSession{get;}

        [ReadOnly(true)]
        public bool IsRootSession
        {
            get
            {
                // True only when the session is its own root; a session with no root is never the
                // root.
                if (RootSession == null || RootSession != this)
                {
                    return false;
                }
                return true;
            }
        }

        public int ClientCode
        {
            get
            {
                // Derived from the session Guid, which is fixed when the session is created, so
                // the code stays the same for the session's lifetime and can serve as the client
                // key in a state manager; different sessions may still share a hash value.
                return _sessionId.GetHashCode();
            }
        }


        #endregion


        [ReadOnly(true)]
        public abstract CommunicationTypeList CommunicationTypes{ get; }

		public abstract CommunicationChannelList CommunicationChannels { get; }

        public CommandsContainer<CommandRemote> ReadCommands { get; private set; }

        public CommandsContainer<CommandRemote> UpdateCommands { get; private set; }


        #region Albatros ID
        public abstract AlbatrosId SessionAlbatrosId { get; }
        #endregion

        public abstract string UserName { get; set; }

        public abstract string UserPassword { get; set; }


        public virtual IActionNotification ActionNotification
        {
            get;
            set;
        }

        public virtual IStateManager StateManager
        {
            get 
            { 
                // Null means the base session has no state manager; derived sessions can return
                // one to limit clients.
                return null;
            }           
        }

        #region Init and user data initialization

        protected DeviceSession()
        {

            // Both queues are created here, before any derived constructor runs, so AddRead and
            // AddUpdate can be used from there on.
            ReadCommands = new CommandsContainer<CommandRemote>();
            UpdateCommands = new CommandsContainer<CommandRemote>();

        }


        public virtual void Init()
        {   
            InitDeviceSpecific();
            
        }


        protected abstract void InitDeviceSpecific();
        protected abstract void InitDeviceSpecific(ulong albatrosIdNum_);


        public Guid GetSessionId()
        {
            return _sessionId;
        }


        public virtual Guid GetCurrenConnectionId()
        {
            return Guid.Empty;
        }

        #endregion


        #region Create new session


        /// <summary>
		/// Creates new session based on existing one (for example Modbus session can create another device-specific session)
		/// </summary>
		public abstract DeviceSession CreateNew(IActionNotification actionNotification_, DeviceCommandForwardData cmdForwardData_ = null);


        public abstract DeviceDataItemsSet CreateNewDataItems(int deviceId_ = 0);

        public abstract DataItem CreateNewDataItem(int id_, DbString valueAsString_, Boolean isValid_, Boolean isUndefined_, Boolean isHidden_, 
														Boolean isReadOnly_, DeviceDataItemsSet items_, DataItemCategory category_, 
                                                        DataItemDependencies itemDependencies_, bool onlyIfCollection_ = false);
        #endregion


        public abstract void Close();

        public abstract Component CommunicationSetupUserControl(CommunicationType.EType commType_);

        public abstract int GetMaxValueForProgressBar(ECommandType cmdType_, ECommandId cmdId_);


		#region Command Queue
		/// <summary>
		/// AddRead just one command
		/// </summary>
        protected bool AddRead(CommandRemote command_)
        {
            return ReadCommands.Add(command_);
        }

		/// <summary>
		/// RemoveRead one command 
		/// </summary>
        protected CommandRemote RemoveRead(CommandRemote command_)
        {
            return ReadCommands.Remove(command_);
        }

        /// <summary>
		/// RemoveRead one command with object command_id as first permutation found for type E in stack
		/// will remove only the command with the first permutation type (if others exist use only specific command to remove) 
		/// </summary>
        protected CommandRemote RemoveRead(Enum commandId_)
        {
            return ReadCommands.Remove(commandId_);
        }


		/// <summary>
		/// Add just one command
		/// </summary>
        protected bool AddUpdate(CommandRemote command_)
        {
            return UpdateCommands.Add(command_);
        }

		/// <summary>
		/// Remove one command 
		/// </summary>
        protected CommandRemote RemoveUpdate(CommandRemote command_)
        {
            return UpdateCommands.Remove(command_);
        }

        /// <summary>
		/// Remove one command with object command_id as first permutation found for type E in stack
		/// will remove only the command with the first permutation type (if others exist use only specific command to remove) 
		/// </summary>
        protected CommandRemote RemoveUpdate(Enum commandId_)
        {
            return UpdateCommands.Remove(commandId_);
        }


		#endregion


        #region Current Data initialization
        /// <summary>
        /// reset dataItemSet in session if device has new version HW (or changed)
        /// returns if set is device supported
        /// </summary>
        public virtual bool SetDeviceAlbatrosId(ulong albatrosIdNum_)
        {
            bool res = false;

            // Only a changed id is written back and triggers the device-specific reset; an
            // unchanged id just reports whether it is supported.
            if (SessionAlbatrosId.Value != albatrosIdNum_)
            {
                SessionAlbatrosId.Value = albatrosIdNum_;
                if (SessionAlbatrosId.IsSupported)
                {
                    res = true;
                    // Reinitialisation runs only for a supported id; an unsupported new id is
                    // still stored but the old data stays.
                    InitDeviceSpecific(albatrosIdNum_);
                }
            }
            else
            {
                res = SessionAlbatrosId.IsSupported;
            }
            return res;
        }


        /// <summary>
		/// if data items to be read are collections, there can be collection items (which have to be recreated before reading ) 
		/// </summary>
        public virtual List<EDataItem>[] GetItemIdsToPrepare()
        {
            // Null means there are no collection items to recreate before reading.
            return null;
        }

        public virtual bool PrepareNewDataItem(DataItem item_)
        {
            return false;
        }
        #endregion

        public virtual void Shutdown()
        {
        }

        public virtual Taldetec.Api.Commands.Interfaces.IExpectedPackages GetExpectedPackages(ECommandType cmdType_ , ECommandId cmdId_)
        {
            // None is rejected with an exception before the switch, while other unhandled types
            // only log a warning and get default expected packages.
            if (cmdType_ == ECommandType.None)
            {
                string msg = "The parameter 'cmdType_' must not be NONE!";
                _log.Error(msg);
                throw new InvalidEnumArgumentException(msg);
            }

            IExpectedPackages eps = null;


            switch (cmdType_)
            {
                case ECommandType.ClearDeviceErrors:
                    // ClearDeviceErrors expects 4 in the third position where the other command
                    // types expect 1.
                    eps = new ExpectedPackages(1, 1, 4);
                    break;

                case ECommandType.ConfigDevice:
                case ECommandType.CloneDevice:
                    eps = new ExpectedPackages(1, 1, 1);
                    break;

                case ECommandType.ReadDeviceData:
                    eps = new ExpectedPackages(1, 1, 1);
                    break;

                case ECommandType.SendRadioTelegrams:
                    // Radio telegrams expect 0 in the first two positions.
                    eps = new ExpectedPackages(0, 0, 1);
                    break;

                case ECommandType.SetToDefaultValues:
                    eps = new ExpectedPackages(1, 1, 1);
                    break;

                default:
                    _log.WarnFormat("Unspported Command Type {0}='{1}' (cmdId={2}='{3}')", (int) cmdType_, cmdType_.GetName(true), (int) cmdId_, cmdId_.GetName(true)); 
                    eps = new ExpectedPackages();
                    break;
            }

            return eps;
        }

    }//class
}//namespace
