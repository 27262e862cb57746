/*
 * Exposes a plugin's numeric id and the name of its help file.
 */
namespace Taldetec.Presentation.Devices.Pattern.Model.Interfaces
{
    public interface IPluginInformation
    {
        int     PluginId { get; }
        string  HelpFileName { get; }
    }
}
