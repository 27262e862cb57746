using Taldetec.Api.Common.Communication.Interfaces;

namespace Taldetec.Api.Common.Communication
{
	/// <summary>
	/// Identifies a class as an asynchronous protocol
	/// </summary>
	public interface IProtocolAsync : IProtocolBase, IAsyncRead
  {
    /// <summary>
    /// Settable, so the channel can be attached to the protocol after construction.
    /// </summary>
    ICommunicationAsync Communication { get; set; }
  }
}
