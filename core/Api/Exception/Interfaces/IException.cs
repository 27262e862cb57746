/*
 * SetData turns a TaldetecBaseException into an ExceptionLog entry.
 */
namespace Taldetec.Api.Exception.Interfaces {
  using Api.Exceptions;
  using BusinessObjects;

  public interface IException {
    ExceptionLog SetData(TaldetecBaseException exception);
  }
} //namespace Taldetec.Api.Exception.Interfaces
