/*
 * View hosted as an MDI child whose close button can be enabled or disabled from outside. On top
 * of IBaseView it adds only the three close button methods, though it also lists the interfaces
 * IBaseView already brings. EnableCloseButton with a bool sets either state, while the two
 * parameterless methods each set one fixed state.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.Presenter;


namespace Taldetec.Presentation.Pattern.View.Interfaces
{   public interface IMdiChildBaseView
                        : IBaseView
                        , IView
                        , IModelViewPresenter
                        , IControl
                        , IPropertyBackColor
                        , IPropertyForeColor
                        , IPropertyFont
                        , IPropertyEnabled
    {
        #region Notification
        /// <summary>
        /// Controlling the closing action from an external process. 
        /// </summary>
        bool EnableCloseButton(bool enable);

        bool EnableCloseButton();

        bool DisableCloseButton();
        #endregion Close Button Set and Unset.
    }
}
