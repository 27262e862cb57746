using System;

namespace Taldetec.Api.Common.Communication
{
  /// <summary>
  /// Interface for Protocol access from within OEMPlugin
  /// </summary>
  public interface IProtocolBase : IDisposable
  {
    /// <summary>
    /// The command and the data come back through out parameters, as well as through the return
    /// value.
    /// </summary>
    object Receive(out Enum commandOut_, out object dataOut_);
    void Send(Enum command_, object data_);
    void BreakAsync();
    bool DataReady { get; }
    bool CanAsyncRead { get; }
    int Id { get; }
  }
}
