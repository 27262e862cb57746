/*
 * Base presenter that holds the model and view it coordinates. Construction fails with
 * ArgumentNullException when either one is null, so derived classes can use both without checks.
 * The build hook, the control-creation hooks and Dispose are empty virtual methods for derived
 * classes.
 */
using System;
using Taldetec.Api.Gui.Design.Base.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Presenter.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Pattern
{
    public abstract class BasePresenter : IBasePresenter
    {
        protected IBaseModel Model { get; private set; }
        public IBaseView View { get; private set; }

        protected BasePresenter(IBaseModel model_, IBaseView view_)
        {
            if (model_ == null)
                throw new ArgumentNullException("model_", "The model must not be null!");

            if (view_ == null)
                throw new ArgumentNullException("view_", "The view must not be null!");

            InitInstance(model_, view_);
        }

        private void InitInstance(IBaseModel model_, IBaseView view_)
        {
            Model = model_;
            View = view_;
        }

        public virtual void RunBuildProcess()
        {
        }

        public virtual void PreCreateControls(object sender_, EventArgs evArgs_)
        {
        }

        public virtual void PostCreateControls(object sender_, EventArgs evArgs_)
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
