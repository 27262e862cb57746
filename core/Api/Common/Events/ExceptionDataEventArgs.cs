/*
 * Wraps one ExceptionLog so that it can travel through EventManager.ExceptionData.
 */
using System;
using Taldetec.Api.Exception.BusinessObjects;

namespace Taldetec.Api.Common.Events
{
  /// <summary>
  /// Exception event arguments.
  /// </summary>
  //--------------------------------------------------------------
  public class ExceptionDataEventArgs : EventArgs
  {
    public ExceptionLog Data { get; private set; }

    //--------------------------------------------------------------
    public ExceptionDataEventArgs(ExceptionLog data)
    {
      // The reference is stored as given and may be null.
      this.Data = data;
    }
  }
}
