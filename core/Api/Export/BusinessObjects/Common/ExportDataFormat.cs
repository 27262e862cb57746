namespace Taldetec.Api.Export.BusinessObjects.Common
{
    /// <summary>
    /// The REP export formats; their numbers are the sort order of the formats in the export file
    /// dialog (the XML 1.1 format follows with 2).
    /// </summary>
    public enum ExportDataFormat
    {
        Rep = 0,
        OzwRep = 1,
    }
}
