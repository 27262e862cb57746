/*
 * Saves and reads ProgramSettings as a single business object.
 */
namespace Taldetec.Api.Settings.Interfaces {
  using BusinessObjects;

  public interface ISettings {
    void SaveProgramSettings(ProgramSettings settings_);
    ProgramSettings ReadProgramSettings();
  }
}
