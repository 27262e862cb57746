/*
 * Exception log storage: saves an ExceptionLog, lists all of them, or fetches one by id.
 */
namespace Taldetec.Api.Exception.Interfaces {
  using System.Collections.Generic;

  using BusinessObjects;
  
  public interface IExceptionData {
    void Save(ExceptionLog exceptionLog);
    IList<ExceptionLog> GetAllExceptionLogInfos();
    ExceptionLog GetById(int excLogId_);
  }
} //namespace Taldetec.Api.Exception.Interfaces
