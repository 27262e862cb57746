/*
 * Decides whether a device described by an AlbatrosId may be used: it returns false, reports an
 * Errors value through the out parameter and logs one info line per failed check. The second
 * overload clones the instance with a given number and hands the clone to the first overload.
 * Checks run as two independent groups: first validity or family code, then OEM, further checks or
 * support. When both groups fail, the error set by the second group is the one the caller sees.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Extensions
{
    public static class AlbatrosIdChecker
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(AlbatrosIdChecker));

        /// <summary>
        /// Values are explicit and leave gaps. Callers receive them boxed as Enum through the out
        /// parameter.
        /// </summary>
        public enum Errors : int
        {
            None                                    = 0,

            NotSupportedDeviceFamily                = 31,
            NotSupportedDeviceVersion               = 32,
            NotSupportedDeviceDescription           = 33,
            NotSupportedDeviceType                  = 34,

            CantFindAlbatrosIdOrAlbatrosTaldeTecInvalid = 36
        }

        public static bool CheckCompatibility(this AlbatrosId albatrosId_, out Enum errEnum_)
        {
            // Stays None only if no branch below assigns it. DoFurtherChecks also writes it
            // through its out parameter whenever that branch is reached.
            errEnum_ = Errors.None;

            // A null id returns at once with the not-found code, and none of the checks below run.
            if (albatrosId_ == null)
            {
                errEnum_ = Errors.CantFindAlbatrosIdOrAlbatrosTaldeTecInvalid;
                _log.InfoFormat("Device not allowed: invalid AlbatrosId ('<null>') - {1}", errEnum_.ToString(), null, null);
                return false;
            }

            // Each failing branch clears this flag, and nothing sets it back to true.
            bool compatible = true;

            // Checks if the device is supported or not
            if (!albatrosId_.IsValid)
            {
                compatible = false;
                errEnum_ = Errors.NotSupportedDeviceDescription;
                _log.InfoFormat("Device not allowed: invalid AlbatrosId ('{0}') - {1}", albatrosId_, errEnum_.ToString(), null);
            }
            else if (!albatrosId_.HasKnownFamilyCode())
            {
                compatible = false;
                errEnum_ = Errors.NotSupportedDeviceFamily;
                _log.InfoFormat("Device not allowed: wrong family ('{0}') - {1}", albatrosId_, errEnum_.ToString(), null);
            }

            // This chain runs even after the first group failed. An invalid id with an
            // incompatible OEM reports NotSupportedDeviceFamily, not
            // NotSupportedDeviceDescription. If the OEM check passes, DoFurtherChecks must assign
            // errEnum_, which replaces any earlier code, even when it succeeds.
            if (!albatrosId_.HasCompatibleOem())
            {
                compatible = false;
                errEnum_ = Errors.NotSupportedDeviceFamily;
                _log.InfoFormat("Device not allowed: incompatible OEM ('{0}') - {1}", albatrosId_, errEnum_.ToString(), null);
            }
            else if (!albatrosId_.DoFurtherChecks(out errEnum_))
            {
                compatible = false;
                _log.InfoFormat("Device not allowed: further checks failed ('{0}') - {1}", albatrosId_, errEnum_.ToString(), null);
            }
            else if (!albatrosId_.IsSupported)
            {
                compatible = false;
                errEnum_ = Errors.NotSupportedDeviceFamily;
                _log.InfoFormat("Device not allowed: unsupported device ('{0}') - {1}", albatrosId_, errEnum_.ToString(), null);
            }

            return compatible;
        }

        public static bool CheckCompatibility(this AlbatrosId albatrosIdClass_, ulong albatrosIdNum_, out Enum errEnum_)
        {
            // A null instance throws here, while the first overload returns the not-found code for
            // null.
            if (albatrosIdClass_ == null)
                throw new ArgumentNullException("albatrosIdClass_");
            // The checks run on the object returned by Clone for the given number, not on
            // albatrosIdClass_ itself.
            AlbatrosId albatrosId = albatrosIdClass_.Clone(albatrosIdNum_);
            return albatrosId.CheckCompatibility(out errEnum_);
        }
    }
}
