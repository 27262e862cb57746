namespace Taldetec.Api.Plugins
{
}
