namespace Taldetec.Api.Commands.Interfaces
{
  /// <summary>
  /// Represents the expected packages that are expected for an device action.
  /// Provides number of expected packages.
  /// </summary>
  public interface IExpectedPackages
  {
    /// <summary>
    /// Gets number of expected packages containing identification data.
    /// </summary>
    int NumIdDataPackages { get; }

    /// <summary>
    /// Gets number of expected packages containing device data.
    /// </summary>
    int NumDevDataPackages { get; }

    /// <summary>
    /// Gets number of expected packages containing configuration data.
    /// </summary>
    int NumCfgDataPackages { get; }

    /// <summary>
    /// Verifies whether the number of packages are expected.
    /// </summary>
    /// <param name="numIdDataPackages_"></param>
    /// <param name="numDevDataPackages_"></param>
    /// <param name="numCfgDataPackages_"></param>
    /// <returns></returns>
    bool IsExpected(int numIdDataPackages_, int numDevDataPackages_, int numCfgDataPackages_);
  }
}
