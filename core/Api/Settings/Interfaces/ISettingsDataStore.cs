/*
 * Settings storage on ProgramSettingsDb: Save and SaveEx return an int, and the store can be
 * opened, closed, read in full and deleted.
 */
namespace Taldetec.Api.Settings.Interfaces
{
  using System.Collections.Generic;
  using BusinessObjects;

  public interface ISettingsDataStore
  {
    int Save(ProgramSettingsDb settings);
    int SaveEx(ProgramSettingsDb settings);
    void OpenDb();
    void CloseDb();
    IList<ProgramSettingsDb> GetSettings();
    int DeleteSettings();
  }
}
