/*
 * Maps an algorithm code to a display label: codes 1 through 5 each have a fixed label, and any
 * other value, including 0 or a negative number, gives "Unknown".
 */
using System;

using Taldetec.Api.Data.Converters;

namespace Taldetec.Plugins.Device.Data.Converters
{
    public class AlgorithmConverter : IntegerConverter
    {
        public static String Convert( int algorithm)
        {
            String ret = @"Unknown";
            switch (algorithm)
            {
                case 1: ret = @"Calorix"; break;
                case 2: ret = @"201/202"; break;
                case 3: ret = @"WHE3"; break;
                case 4: ret = @"WHE4"; break;
                case 5: ret = @"Rivertown-Water"; break;
            }
            return ret;
        }
    }
}
