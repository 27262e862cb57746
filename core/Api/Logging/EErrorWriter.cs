/*
 * Handler type for ErrorProtocolEventArgs; unlike EventHandler, it passes no sender.
 */
namespace Taldetec.Api.Logging {
  public delegate void ErrorProtocolEventHandler(ErrorProtocolEventArgs evArgs_);
}
