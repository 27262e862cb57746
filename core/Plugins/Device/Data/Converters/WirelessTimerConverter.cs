/*
 * Shows a wireless time as invariant-culture decimal text, except 65535, which is shown as
 * "Deactivated".
 */
using System;
using System.Globalization;

using Taldetec.Api.Data.Converters;

namespace Taldetec.Plugins.Device.Data.Converters
{
    public class WirelessTimerConverter : IntegerConverter
    {
        public static String Convert( int wirelessTime)
        {
            if (wirelessTime == 65535)
            {
                return @"Deactivated";
            }
            String ret = wirelessTime.ToString(CultureInfo.InvariantCulture);
            return ret;
        }
    }
}
