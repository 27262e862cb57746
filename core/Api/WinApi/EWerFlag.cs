/*
 * Windows Error Reporting flags as single bits, 0x1 to 0x10, which can be combined with |;
 * WER_FLAG_NONE (0) sets none of them.
 */
namespace Taldetec.Api.WinApi {
    using System;

    [Flags]
    public enum EWerFlag : uint {

      WER_FLAG_NONE = 0x0000,

      WER_FAULT_REPORTING_FLAG_NOHEAP = 0x0001,
      WER_FAULT_REPORTING_FLAG_QUEUE = 0x0002,
      WER_FAULT_REPORTING_FLAG_DISABLE_THREAD_SUSPENSION = 0x0004,
      WER_FAULT_REPORTING_FLAG_QUEUE_UPLOAD = 0x0008,
      WER_FAULT_REPORTING_ALWAYS_SHOW_UI = 0x0010,
    }
  }
