/*
 * Exposes a readable and writable command typed as ICommonCommand.
 */
using Taldetec.Presentation.Common.Commands.Interfaces;

namespace Taldetec.Presentation.Common.Interfaces.Properties
{
    public interface IPropertyCommonCommand
    {
        ICommonCommand Command
        {
            set;
            get;
        }
    }
}
