/*
 * Handler type for ProtocolEventArgs; it takes only the event arguments and no sender.
 */
namespace Taldetec.Api.Logging {
  public delegate void ProtocolEventHandler(ProtocolEventArgs evArgs_);
}
