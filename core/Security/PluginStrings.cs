/*
 * Supplies translated texts, such as the splash caption, through MultiLangBase.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Security
{
    internal class PluginStrings : MultiLangBase<PluginStrings>
    {

    }
}
