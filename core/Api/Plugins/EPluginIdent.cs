/*
 * Only Version1 (1) exists, so default(EPluginIdent), which is 0, has no name.
 */
namespace Taldetec.Api.Plugins {

  public enum EPluginIdent {
    Version1 = 1,
  }

}
