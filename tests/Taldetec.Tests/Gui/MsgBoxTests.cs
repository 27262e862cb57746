/*
 * Shows the shared message box once and, from a timer, records every button lying outside the
 * form's client area before clicking No to end the modal Show. The private static _msgForm is read
 * first to make sure this is the box's first show.
 */
namespace Taldetec.Tests.Gui
{
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Taldetec.Api.Gui;
    using Xunit;

    /// <summary>
    /// The first message box of a process shows its buttons whole: they lie inside its client
    /// area (no other test of this area shows a box).
    /// </summary>
    public class MsgBoxTests
    {
        [Fact]
        public void The_first_box_shows_its_buttons_inside_its_client_area()
        {
            var form = (Form)typeof(TaldetecMsgBox).GetField("_msgForm", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.False(form.IsHandleCreated, "not the box's first show");
            string outside = null;
            // Show is modal, so only a timer ticking inside its message loop can inspect and
            // answer the box; ticks before the form is visible are skipped.
            using (var answerer = new Timer { Interval = 50 })
            {
                answerer.Tick += (sender_, args_) =>
                {
                    if (!form.Visible)
                        return;
                    answerer.Stop();
                    Button[] buttons = MainWindow.MainWindowRun.Descendants(form).OfType<Button>().ToArray();
                    outside = string.Join(", ", buttons.Where(b_ => !form.ClientRectangle.Contains(b_.Bounds)).Select(b_ => b_.Text + " " + b_.Bounds));
                    // The No button is found by its Tag rather than its caption, so the lookup
                    // works whatever the display language.
                    buttons.First(b_ => (b_.Tag as string) == "buttonTextNo").PerformClick();
                };
                answerer.Start();
                Assert.Equal(DialogResult.No, TaldetecMsgBox.Show("The application must exit now.", "Calratro", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
            }
            Assert.True(outside == "", "outside the client area " + form.ClientSize + ": " + outside);
        }
    }
}
