/*
 * An event that passes an on/off flag to DgtActivateApp subscribers.
 */
namespace Taldetec.Api.Gui {
  public delegate void DgtActivateApp(bool onOff_);

  public interface IActivateApp {

    event DgtActivateApp ActivateApp;

  }
 }
