/*
 * Abstract base for export payloads, carrying header type and version strings.
 */
namespace Taldetec.Api.Export.BusinessObjects.Base
{
    public abstract class ExportData
    {
        public string HeaderType { get; set; }
        public string HeaderVersion { get; set; }
    }
}
