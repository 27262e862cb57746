/*
 * Gives GUI items a text class by deriving MultiLangBase with itself as the type argument.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.GuiItems
{
    public class GuiTexts : MultiLangBase<GuiTexts>
    {
        static GuiTexts()
        {
        }
    }
}
