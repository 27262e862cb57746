namespace Taldetec.Api.Exception {
  /// <summary>
  /// None is 0, so a default value means no category.
  /// </summary>
  public enum ExceptionCategory {
    None = 0,
    ApplicationException,
    SystemException,
    UserException
  }
} //namespace Taldetec.Api.Exception
