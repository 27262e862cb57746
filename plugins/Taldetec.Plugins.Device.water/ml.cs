/*
 * Multi-language string holder for this plugin, reached through ml.Inst.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.water
{
	internal class ml : MultiLangBase<ml>
	{
		// *******************************
		public ml() { }
	}
}
