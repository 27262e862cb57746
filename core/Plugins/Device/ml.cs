/*
 * Empty class; all behavior comes from its self-typed generic base.
 */
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device
{
  public class ml : MultiLangBase<ml>
  {
  }
}
