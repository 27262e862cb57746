/*
 * Pairs events raised while a view is closing and after it has closed, carrying the Windows Forms
 * closing and closed arguments.
 */
using System;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyViewClosing
  {
    #region Event

    event EventHandler<FormClosingEventArgs> ViewClosing;
    event EventHandler<FormClosedEventArgs> ViewClosed;

    #endregion Event
  }
}
