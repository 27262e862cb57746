/*
 * Declares an empty class that passes itself as MultiLangBase's type argument.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Framework
{
	public class LocalizedText : MultiLangBase<LocalizedText>
	{
	}
}
