/*
 * Callbacks for an action's start, finish, ready data and error, each receiving the sender and
 * typed event arguments.
 */
namespace Taldetec.Api.Threading {
  using Core;
  using Data;

  public interface IActionNotification {

    void Started(object sender_, ActionEventArgs evArgs_);

    void Finished(object sender_, ExecCompletedEventArgs evArgs_);

    void DataReady(object sender_, DataReadyEventArgs evArgs_);

    void Error(object sender_, ErrorEventArgs evArgs_);
  }
}
