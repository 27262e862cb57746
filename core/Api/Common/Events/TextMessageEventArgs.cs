/*
 * Pairs a message text with an availability flag that handlers can change.
 */
using System;

namespace Taldetec.Api.Common.Events
{
  public class TextMessageEventArgs : EventArgs
  {
    public string Message { get; private set; }
    public bool Available { get; set; }
    public TextMessageEventArgs(string message_, bool available_ = true)
    {
      Message = message_;
      Available = available_;
    }

    public override string ToString()
    {
      // Gives for example "Ready, True" for message "Ready" with the default flag.
      var ret = string.Format("{0}, {1}", Message, Available);
      return ret;
    }
  }
}
