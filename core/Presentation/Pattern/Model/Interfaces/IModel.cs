/*
 * Model side of the MVP pattern; it adds destroying the model and getting the session and current
 * connection ids.
 */
using System;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Pattern.Model.Interfaces
{   public interface IModel
        : IModelViewPresenter
    {   void DestroyModel();

        Guid GetSessionId();

        Guid GetCurrenConnectionId();
    }
}
