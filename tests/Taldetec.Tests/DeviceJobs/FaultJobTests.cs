namespace Taldetec.Tests.DeviceJobs
{
    using Taldetec.Plugins.Device.Exceptions;
    using Xunit;

    /// <summary>
    /// A device whose answers have a bad checksum, or that does not answer: F3 ends with the
    /// program's error result (the detector's message, no mask opened).
    /// </summary>
    public class FaultJobTests
    {
        [Theory]
        [InlineData("--bad-checksum")]
        [InlineData("--no-answer")]
        public void A_faulty_answer_ends_the_detection_with_the_error_message(string fault_)
        {
            using (new MeterStandIn("water", fault_))
            {
                DeviceJob job = DeviceJob.Detect("Taldetec.Plugins.Device.water.dll");

                Assert.Equal(0, job.OpenedPlugin);
                Assert.Null(job.Session);
                Assert.Equal(new[] { new NotSupportedDeviceException().MessageTextId }, job.Messages);
            }
        }
    }
}
