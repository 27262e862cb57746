/*
 * Exposes a settable Visible flag shared by many view interfaces.
 */
namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyVisible
  {
    bool Visible { get; set; }
  }
}
