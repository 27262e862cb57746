namespace Taldetec.Api
{
    /// <summary>
    /// Text ids for ml_string. Each id lies in the range of the assembly that owns the text
    /// (MultiLang.TextAssembliesTable): COMMON in Taldetec.Api's (the "export" text 035 reads as
    /// 97 too), XML11 in Taldetec.Plugins.Export.Xml's (13000..13999).
    /// </summary>
    public enum Lang
    {
        COMMON = 97,
        XML11 = 13001,
    }
}
