/*
 * Base for GUI models. It exposes configuration data and write data by checking whether the
 * concrete model implements the matching property interface, and returns null when it does not.
 * Command handling is left to derived classes, and the control-creation and disposal hooks are
 * empty.
 */
using System;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Common;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Base.Model.Pattern.Interfaces;

namespace Taldetec.Api.Gui.Design.Base.Model.Pattern
{
    public abstract class BaseModel : IBaseModel
    {
        /// <summary>
        /// Null unless the derived model implements IPropertyConfigData, in which case that
        /// interface's ConfigData is passed through.
        /// </summary>
        public DeviceDataItemsSet ConfigData
        {
            get
            {
                DeviceDataItemsSet retVar = null;
                if (this is IPropertyConfigData czThis)
                {
                    retVar = czThis.ConfigData;
                }
                return retVar;
            }
        }

        /// <summary>
        /// Uses the same check as ConfigData, against IPropertyDeviceDataForWriteMp.
        /// </summary>
        public DeviceDataItemsSet DeviceDataForWriteMp
        {
            get
            {
                DeviceDataItemsSet retVar = null;
                if (this is IPropertyDeviceDataForWriteMp czThis)
                {
                    retVar = czThis.DeviceDataForWriteMp;
                }
                return retVar;
            }
        }

        public abstract void RunCommand(CommandBase cmd_);

        public virtual void PreCreateControls(object sender_, EventArgs evArgs_)
        {
        }

        public virtual void PostCreateControls(object sender_, EventArgs evArgs_)
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
