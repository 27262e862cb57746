/*
 * A disposable presenter that exposes its view, builds it through RunBuildProcess and forwards the
 * pre and post control-creation hooks.
 */
using System;
using Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces;

namespace Taldetec.Api.Gui.Design.Base.Presenter.Pattern.Interfaces
{
  public interface IBasePresenter : IDisposable
  {
    IBaseView View
    {
      get;
    }

    void RunBuildProcess();

    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);
  }
}
