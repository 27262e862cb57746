/*
 * Property grid control contract on top of the design, visibility and enabled interfaces: an
 * edited SelectedObject, control creation shaped as an event handler so it can be wired to events,
 * and clear, refresh and commit steps.
 */
using System;
using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase.Interfaces
{
    public interface IPropertyGridControlBase : IDesign,IPropertyVisible, IPropertyEnabled
    {
        void CreateControls(object sender_, EventArgs evArgs_);
        void ClearData();
        void UpdateDataState();
        void ClearWriteState();
        bool CommitChanges();
        object SelectedObject { get; set; }
        bool ShowDescription { get; set; }
        void RetrieveFields();
    }
}
