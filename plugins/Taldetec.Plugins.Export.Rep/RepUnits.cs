/*
 * Formats a unit text for REP output by handing it to DataFormatFunctions.FormatUnit and returning
 * that result unchanged.
 */
using Taldetec.Api.Export.BusinessObjects.Common;

namespace Taldetec.Plugins.Export.Rep
{
    internal static class RepUnits
    {
        // ------------------------------------------------------------------
        #region static methods (public)

        internal static string GetUnit(string currentUnit_, string invalidValue_)
        {
            return DataFormatFunctions.FormatUnit(currentUnit_);
        }

        #endregion
        // ------------------------------------------------------------------


    } // class RepUnits
} // namespace Taldetec.Plugins.Export.Rep
