/*
 * Declares a split container display with a status viewer, a progress viewer and a read-write
 * DisplaySetting.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.SplitContainerBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces
{
    public interface IStatusDisplay : ISplitContainerBase, IPropertyVisible, IPropertyEnabled
    {
        /// <summary>
        /// DisplaySetting has only three distinct values: Off, Status and Progress. All other names
        /// are aliases, so a value set as Normal reads back equal to Status.
        /// </summary>
        DisplaySetting Setting { get; set; }

        IStatusViewer Status { get; }
        IProgressViewer Progress { get; }
    }
}
