/*
 * Base plugin contract: id, versions, type, availability and names, plus InitPlugin, Shutdown, and
 * a form built from a presenter object.
 */
namespace Taldetec.Api.Plugins {
  using System.Diagnostics.CodeAnalysis;
  using System.Windows.Forms;

  public interface IPlugin {
    int Id { get; }
    int InterfaceVersion { get; }
    int PluginVersion { get; }
    EPluginType PluginType { get; }
    bool IsAvailable { get; }
    string DeviceName { get; }
    string Description { get; }

    void InitPlugin();

    Form GetPluginForm(object presenter_);

    void Shutdown();
  }
}
