using Taldetec.Presentation.Common.Commands.Interfaces;

namespace Taldetec.Presentation.Devices.Commands
{
    /// <summary>
    /// Command that steps the workspace viewers through none, status and progress.
    /// </summary>
    internal interface IToggleStatusCommand : ICommonCommand
    {
    }
}
