/*
 * Extends the simple footer with read-out and configuring action buttons, and with a lookup from
 * keyboard keys to buttons.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces
{
    public interface IDeviceFooter : ISimpleFooter
    {
        IActionButtonBase ButtonReadOut { get; }
        IActionButtonBase ButtonConfiguring { get; }

        /// <summary>
        /// Because the result is keyed by Keys, each key maps to at most one Button.
        /// </summary>
        Dictionary<Keys, Button> GetActionKeyCodesWithBtn();
    }
}
