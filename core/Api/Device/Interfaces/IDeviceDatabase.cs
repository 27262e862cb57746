/*
 * Database file handling: create, open, rename, delete, close, and CloseActDbOpenDefDb; every
 * member except CloseDatabase returns a string.
 */
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Device.Interfaces {
  public interface IDeviceDatabase {
    string CreateDatabase(string dbPath_);
    string OpenDatabase(string dbPath_);
    string CloseActDbOpenDefDb();
    string RenameDatabase(string dbPath_);
    string DeleteDatabase();
    void CloseDatabase();
  }
} //namespace Taldetec.Api.Device.Interfaces
