/*
 * Abstract model with a two-step lifecycle. Create, reached only through IModelViewPresenter, runs
 * the subclass's CreateInstance. DestroyModel runs DestroyInstance and then raises Destroy, so
 * subscribers hear of destruction only after the subclass teardown is done.
 */
using System;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Pattern.Model.Interfaces;

namespace Taldetec.Presentation.Pattern.Model
{
    internal abstract class BaseModel : IModel, IModelViewPresenter
    {
        public event EventHandler<EventArgs> Destroy;

        private void InvokeDestroy(EventArgs evArgs_) {
            // The handler is copied to a local first, so an unsubscribe made between the null
            // check and the call cannot turn the invocation into a null call.
            var eventHandle = Destroy;
            if (eventHandle != null) {
                eventHandle(this, evArgs_);
            }
        }

        protected abstract void CreateInstance();

        protected abstract void DestroyInstance();

        void IModelViewPresenter.Create()
        {
            CreateInstance();
        }

        void IModel.DestroyModel() {
            DestroyInstance();
            InvokeDestroy(new EventArgs());
        }

        public abstract Guid GetSessionId();

        public abstract Guid GetCurrenConnectionId();
    }
}
