/*
 * OEM look of the UI: colours, a modified colour and a font, applied to controls and tool strip
 * items; only the Control and ToolStripMenuItem overloads take a recursive flag.
 */
namespace Taldetec.Api.Oem {
  using System.Drawing;
  using System.Windows.Forms;

  public interface IOemDesign {

    Color ForeColor { get; }
    Color BackColor { get; }
    Color ModifiedColor { get; }
    Font Font { get; }

    void ApplyTo(Control control);
    void ApplyTo(Control control, bool recursive);

    void ApplyTo(ToolStripMenuItem item);
    void ApplyTo(ToolStripButton item);
    void ApplyTo(ToolStripMenuItem item, bool recursive);
    void ApplyTo(ToolStripSeparator item);
  }
}
