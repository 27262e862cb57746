/*
 * Assembly flags held as bits: None is 0 and SubFolderPlugins is bit 0x0001.
 */
namespace Taldetec.Api.MultiLang {
  using System;

  [Flags]
  public enum EAssemblyFlags {
    None            = 0x0000,
    SubFolderPlugins= 0x0001
  }
}
