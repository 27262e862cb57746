using Taldetec.Presentation.Commands.Interfaces;

namespace Taldetec.Presentation.Interfaces.Properties
{   // Optional if a command is attached to the MenuItem.
    /// <summary>
    /// When the command is set, it replaces the default click handling.
    /// </summary>
    public interface IPropertyCommand
    {   ICommand Command { get; set; }
    }
}
