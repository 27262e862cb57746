using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.NavigationButtonBase.Interfaces;
using Taldetec.Api.Oem;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces
{
    public interface ISimpleNavigationButton : INavigationButtonBase, IDesign, IPropertyTextWR
    {
        /// <summary>
        /// Liefert die zugehörige Edit-Page
        /// </summary>
        EditorPageBase Editor { get; set; }
   
        /// <summary>
        /// Liefert das ausgewählte Oem-Design
        /// </summary>
        IOemDesign ActiveDesign { get; }

        /// <summary>
        /// Liefert die JumpAddress im CHM-File
        /// </summary>
        int HelpFileJumpAddress { get; }
    }
}
