/*
 * Shows a network address as invariant-culture decimal text, except 65535, which is shown as the
 * ml_string text "switched off".
 */
using System;
using System.Globalization;

using Taldetec.Api.Data.Converters;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Converters
{
    public class NetworkAddressConverter : IntegerConverter
    {
        public static String Convert( int networkAddress)
        {
            if (networkAddress == 65535)
            {
                return MultiLangBase<ml>.ml_string(4014, "switched off");
            }
            String ret = networkAddress.ToString(CultureInfo.InvariantCulture);

            return ret;
        }        
    }
}
