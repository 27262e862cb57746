using System;

namespace Taldetec.Api.Common.Communication.Interfaces
{
  /// <summary>
  /// Eventhandler for writing a single byte.
  /// </summary>
  public delegate void WriteByteHandler(Byte value);
}
