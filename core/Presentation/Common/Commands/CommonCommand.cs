/*
 * Base for commands that tie a set of controls to the command's run state: when the command
 * reports RUNNING the controls are disabled, and when it reports FINISHED, CANCELED or FAILED they
 * are enabled again. Both constructors go through InitInstance, which creates the control list
 * first and only then subscribes to the command's own StateChanged event, so the handler always
 * has a list to walk. Controls are reached through ICommonCommand's Add and Remove, which reject
 * null.
 */
using System;
using System.Collections.Generic;
using Taldetec.Presentation.Commands;
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;

namespace Taldetec.Presentation.Common.Commands
{
    public abstract class CommonCommand : Command, ICommonCommand
    {
        #region Member
        /// <summary>
        /// Controls switched by state changes; each must implement IPropertyEnabled, because the
        /// enable and disable loops cast every item to it.
        /// </summary>
        IList<IControl> _monitoredItems = null;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Constructor
        /// </summary>
        protected CommonCommand() :
            base()
        {
            InitInstance();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="runAsync_">True if the command shall be executed asynchronously otherwise false.</param>
        protected CommonCommand(bool runAsync_) :
            base(runAsync_)
        {
            InitInstance();
        }

        #region Initialization
        /// <summary>
        /// Initialize all instance members.
        /// </summary>
        void InitInstance()
        {
            // Must run before RegisterEvents: once subscribed, a state change walks
            // _monitoredItems, which would otherwise still be null.
            InitializeProperties();

            RegisterEvents();
        }

        /// <summary>
        /// Initialize all properties of the command.
        /// </summary>
        void InitializeProperties()
        {
            _monitoredItems = new List<IControl>();
        }

        void RegisterEvents()
        {
            // The command subscribes to its own events through its ICommandEvents view; the cast
            // throws InvalidCastException if the base type does not implement that interface.
            ICommandEvents events = (ICommandEvents)this;
            events.StateChanged += OnCommandStatusChanged;
        }
        #endregion
        #endregion

        #region Command realization
        /// <summary>
        /// Explicit implementation, so callable only through an ICommonCommand reference; a null
        /// item raises ArgumentNullException before the list is consulted.
        /// </summary>
        void ICommonCommand.Add(IControl item_)
        {
            if (item_ == null)
            {
                throw new ArgumentNullException("item_", "The element to be monitored must not be null!");
            }

            if (_monitoredItems.Contains(item_) == false)
            {
            }
        }

        void ICommonCommand.Remove(IControl item_)
        {
            if (item_ == null)
            {
                throw new ArgumentNullException("item_", "The element to be monitored must not be null!");
            }

            if (_monitoredItems.Contains(item_) == true)
            {
            }
        }
        #endregion

        #region Helper
        /// <summary>
        /// States other than the four listed fall through the switch and leave the controls
        /// unchanged.
        /// </summary>
        void OnCommandStatusChanged(object sender_, StateChangedEventArgs evArgs_)
        {
            switch (evArgs_.Status)
            {
                case ECommandState.RUNNING:
                    DisableMonitoredControls();
                    break;

                case ECommandState.FINISHED:
                case ECommandState.CANCELED:
                case ECommandState.FAILED:
                    EnableMonitoredControls();
                    break;
            }
        }

        void DisableMonitoredControls()
        {
            foreach (IControl item in _monitoredItems)
            {
                IPropertyEnabled prop = (IPropertyEnabled)item;

                prop.Enabled = false;
            }
        }

        void EnableMonitoredControls()
        {
            foreach (IControl item in _monitoredItems)
            {
                IPropertyEnabled prop = (IPropertyEnabled)item;

                prop.Enabled = true;
            }
        }
        #endregion
    }
}
