/*
 * Concrete MultiLangBase type used for the translators' text lookups.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Data
{

    public class ml : MultiLangBase<ml>
    {
    }

}
