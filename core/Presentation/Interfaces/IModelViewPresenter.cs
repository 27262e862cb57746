using System;

namespace Taldetec.Presentation.Interfaces
{   //--- this object will be destroyed
    /// <summary>
    /// Implementers are recreated by Create and announce their teardown through Destroy.
    /// </summary>
    public interface IModelViewPresenter
    {   /// <summary>
        /// The MVP environment may be (re-)created completely.
        /// </summary>
        void Create();

        /// <summary>
        /// The MVP environment will be destroyed.
        /// </summary>
        event EventHandler<EventArgs> Destroy;
    }
}
