/*
 * Declares the plugin's multi-language class; all its behavior comes from MultiLangBase.
 */
namespace Taldetec.Plugins.Device.caloric
{
	using Api.MultiLang;

	internal class ml
		: MultiLangBase<ml>
	{
	}
}
