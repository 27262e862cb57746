/*
 * Localized-string lookup for this assembly; all behavior comes from MultiLangBase.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Export
{
  public class LocalizedStrings : MultiLangBase<LocalizedStrings>
  {
  }
}
