namespace Taldetec.Api
{
  /// <summary>
  /// Interface to support singleton behavior on an instance.
  /// </summary>
  // --------------------------------------------------------------
  public interface ISingletonInit
  {
    /// <summary>
    /// Rescue method to instantiate singleton object.
    /// </summary>
    void InitInstance();
  }
}
