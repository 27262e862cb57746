namespace Taldetec.Api.Exception {
  /// <summary>
  /// None is 0, so a default value means no category.
  /// </summary>
  public enum ExceptionCategory {
    None = 0,
    ApplicationException,
    SystemException,
    UserException,
    /// <summary> Errors of the databases (003 TaldetecDatabaseBaseException). </summary>
    Database,
    /// <summary> Business-rule errors: handed back to the caller, never saved (020 ExceptionManager.SetData). </summary>
    Business,
    /// <summary> Errors of a device plugin (029 NotSupportedDeviceException). </summary>
    PluginError
  }
} //namespace Taldetec.Api.Exception
