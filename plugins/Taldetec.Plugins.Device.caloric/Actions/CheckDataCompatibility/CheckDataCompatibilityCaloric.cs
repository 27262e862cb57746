/*
 * Supplies the caloric device rules for the shared compatibility check between data read from a
 * device and the data it is compared with. The constructor installs a caloric data item checker,
 * DoWork starts the base Check with no flags, and CreateAlbatrosId hands the base caloric ids.
 * CheckIfAllowedTargetDevice runs four checkers in a fixed order and stops at the first one that
 * reports an error.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers;
using Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.Checkers;
using System.ComponentModel;

namespace Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility
{
    public class CheckDataCompatibilityCaloric : CheckDataCompatibilityBase
    {
        public CheckDataCompatibilityCaloric(DataItemsSet readData_,
           DataItemsSet compareWithData_,
           bool doCheckForSingleConfig_,
           IActionNotification actionNotification_)
            : base(readData_, compareWithData_, doCheckForSingleConfig_, actionNotification_)
        {
            // Sets the inherited checker field to the caloric implementation before any check can
            // run.
            _dataItemCheckerImplementation = new DataItemCheckerImplementationCaloric();
        }

        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
            Check(ECheckFlags.None);
        }

        public override AlbatrosId CreateAlbatrosId(ulong albatrosIdValue_)
        {
            return new AlbatrosIdCaloric(albatrosIdValue_);
        }

        protected override ECheckDataCompatibilityErrors CheckIfAllowedTargetDevice(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            if (itemsSrc_ == null)
                throw new ArgumentNullException("itemsSrc_");

            if (itemsTarget_ == null)
                throw new ArgumentNullException("itemsTarget_");

            Data.DataItemBitsAlgorithmSettings.DataItemBitsAsAlgorithmR sourceAlgorithm,
                targetAlgorithm;
            // Each later step runs only while checkError is still None, so the first failing
            // checker decides the result; None comes back only when all four checks pass.
            ECheckDataCompatibilityErrors checkError =
                AlgorithmChecker.GetAndCheckAlgorithm(itemsSrc_, itemsTarget_, out sourceAlgorithm, out targetAlgorithm);

            if (checkError == ECheckDataCompatibilityErrors.None)
                checkError = RadioCompatibilityChecker.CheckRadioMode(itemsTarget_, itemsSrc_);

            if (checkError == ECheckDataCompatibilityErrors.None)
                checkError = SensorChecker.CheckSensors(itemsSrc_, itemsTarget_);

            if (checkError == ECheckDataCompatibilityErrors.None)
                checkError = SummerWinterChecker.CheckSummerWinter(itemsSrc_, itemsTarget_);

            return checkError;
        }
    }
}
