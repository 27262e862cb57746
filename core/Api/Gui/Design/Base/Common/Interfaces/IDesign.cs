/*
 * Gives read-only access to an implementer's IOemDesign.
 */
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.Common.Interfaces
{
  public interface IDesign
  {
    IOemDesign Design { get; }
  }
}
