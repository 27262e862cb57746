namespace Taldetec.Api.Common.Communication.Interfaces
{
    using System;

    /// <summary>
    /// A communication channel that a protocol drives: the device channel operations plus the
    /// asynchronous read with its OnDataReceived event.
    /// </summary>
    public interface ICommunicationAsync : ICommunicationDevice, IAsyncRead, IDisposable
    {
    }
}
