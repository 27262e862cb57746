/*
 * Converts between start and stop times shown in the GUI and those sent to the device, using fixed
 * reserves: the device start is 2 below the GUI start, the device stop 1 above the GUI stop, and a
 * stop lies 10 after its start. Conversions that would reach zero or below return -1 instead. The
 * remaining methods check clock fields against their ranges.
 */
namespace Taldetec.Api.Data
{
    public static class StartStopTimeCalculator
    {
        private const short TimeReserveStartTime = 2;
        private const short TimeReserveStopTime = 1;
        /// <summary>
        /// Period between a start time and its stop time.
        /// </summary>
        private const short WalkybySendPeriod = 10;

        public static int GuiStartTime(int deviceStartTime)
        {
            return deviceStartTime + TimeReserveStartTime;
        }

        public static int CaluculateDeviceStartTime(int guiStartTime)
        {
            // Example: GUI start 5 gives device start 3, and GuiStartTime(3) gives 5 back; GUI
            // start 2 or less gives -1.
            if(guiStartTime > TimeReserveStartTime)
                return guiStartTime - TimeReserveStartTime;
            return -1;
        }

        public static int GuiStopTime(int deviceStopTime)
        {
            if (deviceStopTime > TimeReserveStopTime)
                return deviceStopTime - TimeReserveStopTime;
            return -1;
        }

        public static int DeviceStopTime(int guiStopTime)
        {
            return guiStopTime + TimeReserveStopTime;
        }

        public static int CalculateStopTime(int startTime)
        {
            return startTime + WalkybySendPeriod;
        }

        public static int CalculateStartTime(int stopTime)
        {
            return stopTime - WalkybySendPeriod;
        }
        
        // Helper.
        public static int CaluculateDeviceStopTime(int guiStartTime)
        {
            // Example: GUI start 100 gives GUI stop 110 and device stop 111.
            var guiStopTime = CalculateStopTime(guiStartTime);
            return DeviceStopTime(guiStopTime);
        }

        public static bool IsHourValid(int hour_)
        {
            return hour_ >= 0 && hour_ <= 23;
        }

        public static bool IsMinuteValid(int minute_)
        {
            return minute_ >= 0 && minute_ <= 59;
        }

        public static bool IsSecondValid(int sec_)
        {
            return sec_ >= 0 && sec_ <= 59;

        }

        public static bool IsMlSecondValid(int mlSec_)
        {
            return mlSec_ >= 0 && mlSec_ <= 999;
        }
    }
}
