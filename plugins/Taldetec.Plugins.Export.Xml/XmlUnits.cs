/*
 * Turns a measurement unit into the dimension text of a datapoint by calling
 * DataFormatFunctions.FormatUnit.
 */
using Taldetec.Api.Export.BusinessObjects.Common;

namespace Taldetec.Plugins.Export.Xml
{
    internal static class XmlUnits
    {
        internal static string GetUnit(string currentUnit_, string invalidValue_)
        {
            return DataFormatFunctions.FormatUnit(currentUnit_);
        }
    }
}
