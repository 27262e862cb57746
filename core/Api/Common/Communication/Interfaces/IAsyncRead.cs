using Taldetec.Api.Core.CommonHandlers;

namespace Taldetec.Api.Common.Communication.Interfaces
{
  /// <summary>
  /// Represents asynchronous read mechanism.
  /// </summary>
  /// <remarks>
  /// These interface allows binary transfer mode and binary diagnostics logging.
  /// </remarks>
  public interface IAsyncRead
  {
    /// <summary>
    /// Raised when data arrives once ReadAsyncStart has been called.
    /// </summary>
    event OnDataReadyHandler OnDataReceived;

    /// <summary>
    /// Starts async read
    /// </summary>
    void ReadAsyncStart();
  }
}
