/*
 * Exposes HelpFile as a read-only string.
 */
namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyHelpFile
  {
    string HelpFile
    {
      get;
    }
  }
}
