/*
 * Gives the plugin its own MultiLangBase string table, used as PluginStrings.ml_string with a
 * numeric key.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Api.Plugins;

namespace Taldetec.Plugins.Common.Data
{
    class PluginStrings
        : MultiLangBase<PluginStrings>
    {

    }
}
