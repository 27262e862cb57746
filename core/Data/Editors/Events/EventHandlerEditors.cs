/*
 * Static events let any code that calls the Invoke methods signal every currently subscribed
 * editor UI to accept its data or close its drop-down.
 */
using System;

namespace Taldetec.Data.Editors.Events
{
  public class EventHandlerEditors
  {
    #region Public Events

    //Set data done
    public static event EventHandler<EventArgs> Dataselect;

    public static void InvokeDataSelect(object sender_, EventArgs evArgs_)
    {
      // Copying the delegate to a local keeps a handler removed after the null check from causing
      // a null call.
      var handler = Dataselect;
      if (handler != null)
      {
        handler(sender_, evArgs_);
      }
    }

    //Close Control
    public static event EventHandler<EventArgs> CloseEditor;

    public static void InvokeCloseEditor(object sender_, EventArgs evArgs_)
    {
      var handler = CloseEditor;
      if (handler != null)
      {
        handler(sender_, evArgs_);
      }
    }

    #endregion Public Events
  }
}
