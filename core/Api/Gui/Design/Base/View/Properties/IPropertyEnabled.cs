/*
 * Exposes a settable Enabled flag shared by many view interfaces.
 */
namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyEnabled
  {
    bool Enabled { get; set; }
  }
}
