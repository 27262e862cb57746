namespace Taldetec.Api
{
  /// <summary>
  /// Interface to control the instance.
  /// </summary>
  // --------------------------------------------------------------
  public interface IArchitecture
  {
    /// <summary>
    /// Performs a self-test of the object and all its implicated object and returns the result.
    /// </summary>
    bool SelfTest();

    /// <summary>
    /// Represents the self-test error messages.
    /// </summary>
    string SelfTestErrMsg { get; }
  }
}
