/*
 * Specializes MultiLangBase over itself; the empty static constructor removes beforefieldinit.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Presentation.Devices.heat
{
    internal class ml : MultiLangBase<ml>
    {
        static ml()
        {
        }
    }
}
