/*
 * A disposable session holder that exposes the data and communication event summaries and the
 * current command. Unlike the command and notification managers, its pre-creation hook also takes
 * DeviceCommandForwardData.
 */
using System;

using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Properties;

namespace Taldetec.Api.Gui.Design.Common.Model.Components.Session.Interfaces
{
  public interface ISessionManager : IDisposable
  {
    #region Property

    IPropertyDataEventsSummary DataEvents { get; }
    IPropertyCommunicationEventsSummary ActionEvents { get; }

    CommandBase CurrentCommand { get; set; }

    #endregion Property

    #region Methods

    /// <summary>
    /// The extra argument is the only difference from the two-argument hooks used elsewhere.
    /// </summary>
    void PreCreateControls(object sender_, EventArgs evArgs_, DeviceCommandForwardData cmdForwardData_);
    void PostCreateControls(object sender_, EventArgs evArgs_);

    #endregion Methods
  }
}
