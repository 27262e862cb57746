/*
 * Asynchronous run: start, a timed wait in milliseconds, close, cancel, and a check of whether it
 * can execute.
 */
namespace Taldetec.Api.Threading {
  public interface IExecAsync {

    void Start();

    void WaitFinishing(int timeoutMs_);

    void Close();

    void CancelAsync();

    bool CanExecute { get; }
  }
}
