namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  /// <summary>
  /// The help requests of a view (contents, index, search) under one name.
  /// </summary>
  public interface IPropertyHelpSummary : IPropertyHelpContent, IPropertyHelpIndex, IPropertyHelpSearch
  {
  }
}
