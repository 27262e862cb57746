using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces;
using System;

namespace Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces
{
    /// <summary>
    /// Provides methods and items which are used by Device Module ( TKT001 - SW 3.x ).
    /// </summary>
    public interface IModel : Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces.IDeviceModel
    {
        /// <summary>
        /// CommandManager for MultiParameter readout.
        /// </summary>
        Taldetec.Api.Gui.Design.Common.Model.Components.Commands.Interfaces.ICommandManager CommandManager { get; }

        /// <summary>
        /// Identifies the current session, returned as a Guid.
        /// </summary>
        Guid GetSessionId();
        /// <summary>
        /// Identifies the current connection, also as a Guid.
        /// </summary>
        Guid GetCurrenConnectionId();
    }
}
