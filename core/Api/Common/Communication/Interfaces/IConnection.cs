/*
 * Gives access to an asynchronous communication object and calls that close, register and
 * unregister a connection.
 */
using System;

namespace Taldetec.Api.Common.Communication.Interfaces
{
  public interface IConnection
  {
    ICommunicationAsync Communication { get; }
    [STAThread] void CloseConnection();
    [STAThread] void RegisterConnection();
    [STAThread] void UnregisterConnection();
  }
}
