/*
 * Empty MultiLangBase subclass giving this plugin its own ml.Inst language catalog.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.module
{
	internal class ml : MultiLangBase<ml>
	{
	}
}
