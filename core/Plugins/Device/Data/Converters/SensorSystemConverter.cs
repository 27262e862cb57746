/*
 * Maps a sensor system code to a label: 0 to 3 cover single or dual sensors, fixed or changeable,
 * and any other value gives "Unknown".
 */
using System;

using Taldetec.Api.Data.Converters;

namespace Taldetec.Plugins.Device.Data.Converters
{
    public class SensorSystemConverter : IntegerConverter
    {
        public static String Convert( int sensorType)
        {
            String ret = @"Unknown";
            switch (sensorType)
            {
                case 0: ret = @"Single Sensor fix"; break;
                case 1: ret = @"Dual Sensor fix"; break;
                case 2: ret = @"Single Sensor changeable"; break;
                case 3: ret = @"Dual Sensor changeable"; break;
            }
            return ret;
        }
    }
}
