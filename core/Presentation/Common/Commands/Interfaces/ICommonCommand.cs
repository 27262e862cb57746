/*
 * Command contract that adds registering and unregistering of the controls the command switches
 * while it runs.
 */
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Common.Commands.Interfaces
{
    public interface ICommonCommand : ICommand
    {
        #region Properties


        void Add(IControl item);
        void Remove(IControl item);

        #endregion
    }
}
