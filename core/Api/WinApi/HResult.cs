/*
 * Windows status codes held as uint; failure codes set the top bit (0x80000000), which OK, False
 * and Cancelled leave clear.
 */
namespace Taldetec.Api.WinApi {
  public enum HResult : uint {

    OK = 0x00000000,
    False = 0x00000001,
    Cancelled = 1223,

    Error = 0x80000000,

    NoInterface = 0x80004002,
    Fail = 0x80004005,
    TypeElementNotFound    = unchecked((uint)(0x8002802B)),

    NoObject = 0x800401E5,
    OutOfMemory = 0x8007000e,
    InvalidArgument = 0x80070057,
    ResourceInUse = 0x800700AA,
    ElementNotFound = 0x80070490
  }
}
