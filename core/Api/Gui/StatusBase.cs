/*
 * Abstract base for a GUI status view. It holds shared flags: whether data is present, the device
 * family code, plugin interaction and channel state, and a cached localized warning text.
 * Subclasses must implement InitializeStatus, while the debug and unregister hooks do nothing
 * unless overridden.
 */
using System;
using System.Reflection;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui
{
    public abstract class StatusBase
    {
        bool _hasData = false;
        Taldetec.Api.Data.DataItems.AlbatrosId.EFamilyCode _familyCode;
        string _changeTabMsg = null;

        public abstract void InitializeStatus();

        protected bool HasData         
        {
            get { return _hasData; }

            set
            {
                // The field is written only on change, so assigning the current value has no
                // effect.
                if (!_hasData.Equals(value))
                {
                    _hasData = value;
                }
            }
        }

        protected Taldetec.Api.Data.DataItems.AlbatrosId.EFamilyCode FamilyCode
        {
            get { return _familyCode; }
            set { _familyCode = value; }
        }

        // interaction with plugin
        protected bool HasInteractionWithPlugin { get; set; }
        // communication channel of plugin interaction is busy
        protected bool IsCommunicationChannelInUse { get; set; }
        // communication channel of plugin interaction seems to lose connectivity
        protected bool IsCommunicationChannelUsable { get; set; }

        protected string ChangeTabMsg {
            get
            {
                // [id: 561] "Changes will be lost when switching the page!"
                if (string.IsNullOrEmpty(_changeTabMsg))
                    _changeTabMsg = ml.ml_string(561, "Changes will be lost when switching the page!");
                return _changeTabMsg;
            }
        }

        protected StatusBase()
        {
        }

        protected virtual void DebugWrite(System.Reflection.MethodBase method_)
        {
            return;
        }

        public virtual void UnregisterEventHandler() {
            return;
        }
    }
}
