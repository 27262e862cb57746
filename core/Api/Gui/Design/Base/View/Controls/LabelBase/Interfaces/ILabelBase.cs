using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces
{
  /// <summary>
  /// Label of a device view whose text is read and written from outside.
  /// </summary>
  public interface ILabelBase : IPropertyVisible, IPropertyEnabled, IPropertyTextWR
  {
  }
}
