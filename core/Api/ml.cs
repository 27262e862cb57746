namespace Taldetec.Api
{
    using Taldetec.Api.MultiLang;

    /// <summary>
    /// Gives this assembly part its own string table for the ml.ml_string ids used in
    /// Taldetec.Api.
    /// </summary>
    public class ml : MultiLangBase<ml>
    {
    }
}
