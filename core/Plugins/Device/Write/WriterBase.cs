/*
 * Empty abstract base class with only a protected parameterless constructor.
 */
namespace Taldetec.Plugins.Device.Write
{
    public abstract class WriterBase
    {
      protected WriterBase()
      {

      }
    }
}
