/*
 * Declares a heading that is also IPropertyVisible, with a title label and a read-write Windows
 * Forms Padding for the title margin.
 */
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces
{
    public interface ILabelEditorHeading : IPropertyVisible
    {
        ILabelBase Title { get; }

        Padding TitleMargin { get; set; }
    }
}
