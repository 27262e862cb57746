/*
 * Holds the runtime data, model and view shared by one device mask's presenter, and ties the
 * presenter's lifetime to the view's window. Creation goes through IModelViewPresenter.Create,
 * which runs the subclass's RunInstance. When the assigned view's form closes, the subclass's
 * DestroyInstance runs first, and only then is the Destroy event raised to listeners.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Pattern.Model.Interfaces;
using Taldetec.Presentation.Pattern.View.Interfaces;

#endregion

namespace Taldetec.Presentation.Pattern.Presenter
{
    // - Base code for all of presenter of device mask
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    public abstract class BasePresenter : IModelViewPresenter
    {
        #region field

        private IFactoryData _runtimeData;
        private IModel _model;
        private IView _view;

        #endregion

        #region delegate, event

        public event EventHandler<EventArgs> Destroy;

        private void InvokeDestroy(EventArgs evArgs_)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // handler list, even if a subscriber detaches in between.
            EventHandler<EventArgs> handler = Destroy;
            if (handler != null) handler(this, evArgs_);
        }

        #endregion

        #region properties

        // - all of contextual properties of device mask and device
        public virtual IFactoryData RuntimeData
        {
            get { return _runtimeData; }
            protected set { _runtimeData = value; }
        }

        protected virtual IModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        protected virtual IView View
        {
            get { return _view; }
            set {
                _view = value;
                if (_view != null)
                {
                    // Removing before adding keeps exactly one OnViewClosed subscription when the
                    // same view is assigned more than once.
                    _view.Form.FormClosed -= OnViewClosed;
                    _view.Form.FormClosed += OnViewClosed;
                }
            }
        }

        #endregion

        #region constructor, destructor

        internal BasePresenter(IFactoryData factoryData_)
        {
            // Runtime data is required up front, so RuntimeData is non-null for any constructed
            // presenter unless a subclass later sets it to null.
            if (factoryData_ == null) 
                throw new ArgumentNullException();
            _runtimeData = factoryData_;
        }

        #endregion

        #region abstract method
        // - implement sequence of creating instance
        protected abstract void RunInstance();

        protected abstract void DestroyInstance();
        #endregion

        #region interface: IModelViewPresenter
        void IModelViewPresenter.Create()
        {
            RunInstance();
        }
        #endregion

        private void OnViewClosed(object sender_, FormClosedEventArgs evArgs_)
        {
            DestroyInstance();
            InvokeDestroy(new EventArgs());
        }
    }
}
