/*
 * Names the two REP table format kinds: RepOzw and RepClearText.
 */
namespace Taldetec.Plugins.Export.Rep
{
    internal enum TableFormatTypes
    {
        RepOzw,
        RepClearText,
    }

} // namespace Taldetec.Plugins.Export.Rep
