namespace Taldetec.Api.Common
{
  /// <summary>
  /// These Merge_Indexes define the position of elements when importing a database (gemeinsame Datenbank).
  /// </summary>
  public static class GlobMergeIndex
  {
    /// <summary>
    /// Several of these values repeat across different element groups (for example both
    /// ActionReadIdx and HeadHelpIdx are 7); each is a position only within its own group.
    /// </summary>
    public const int HeadActionIdx = 4;
    public const int HeadHelpIdx = 7;
    public const int ActionReadIdx = 7;
    public const int ActionParamIdx = 8;
    public const int HelpIndexIdx = 5;
    public const int HelpContentIdx = 3;
    public const int HelpSearchIdx = 4;
    public const int HelpSeparatorIdx = 5;
  }
}
