/*
 * Holds the window, bars and images a form-based session works with, and fixes a startup order.
 * Init stores the bars and then InitInCtor records the owner, lets the subclass add its commands
 * and creates a status form for that owner.
 */
using Taldetec.Api.Gui.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Sessions
{
  public abstract class FormSession
  {
    public Form Owner { get; private set; }

    public MenuStrip MenuBar { get; private set; }
    public ToolStrip ToolBar { get; private set; }
    public StatusStrip StatusBar { get; private set; }

    public Icon FormIcon { get; protected set; }
    public Image DeviceImage { get; protected set; }

    /// <summary>
    /// AddCommands runs before the status form is created, so an override sees that field as null;
    /// called directly rather than through Init, the bars are still null then.
    /// </summary>
    public virtual void InitInCtor(Form owner_)
    {
      Owner = owner_;
      AddCommands();
      _interactionStatusForm = new InteractionStatusForm(owner_);
    }

    public virtual void InitInFormLoad(Form guiOwner_)
    {
    }

    /// <summary>
    /// The bars are assigned before InitInCtor so that AddCommands can already use them.
    /// </summary>
    public virtual void Init(Form mainForm_, MenuStrip menuBar_, ToolStrip toolBar_, StatusStrip statusBar_)
    {
      MenuBar = menuBar_;
      ToolBar = toolBar_;
      StatusBar = statusBar_;
      InitInCtor(mainForm_);
    }

    public virtual void Close()
    {
    }

    private InteractionStatusForm _interactionStatusForm;

    protected abstract void AddCommands();
  }
}
