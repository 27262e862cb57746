/*
 * Drives the program's main window through its menus, toolbar buttons, dialogs and settings, and
 * checks what the window shows afterwards. Each test hands its checks to MainWindowRun.Show and
 * clicks menu items or toolbar buttons. It queues answers for the file dialogs, message boxes and
 * forms those clicks open, then pumps messages with PumpUntil until the status bar or the window
 * reaches the expected state. Program settings and the restart flag outlive a single test, so the
 * tests that change them put them back in finally blocks. The Collection attribute puts the class
 * in the xUnit "Start" collection, whose tests xUnit does not run in parallel with each other.
 */
namespace Taldetec.Tests.MainWindow
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Device.Interfaces;
    using Taldetec.Api.Exception;
    using Taldetec.Api.Exception.BusinessObjects;
    using Taldetec.Exception;
    using Taldetec.Api.Gui.DeviceSelection;
    using Taldetec.Api.Gui.Forms;
    using Taldetec.Api.Gui.Elements.Buttons;
    using Taldetec.Api.Gui.Forms.OptionForm;
    using Taldetec.Api.Plugins;
    using Taldetec.Framework;
    using Taldetec.Tests.Stores;
    using Xunit;
    using Exception = System.Exception;

    /// <summary>
    /// The main window (050 MainForm with 004 MainFormSession) as the program shows it after a
    /// passed self-test.
    /// </summary>
    [Collection("Start")]
    public class MainWindowTests
    {
        [Fact]
        public void The_main_window_shows_menus_toolbar_status_bar_and_the_loaded_plugins()
        {
            MainWindowRun.Show(run_ =>
            {
                // Only Available items count, so a menu that is hidden at run time drops out of
                // the list, and the order must match the menu bar exactly.
                string[] menus = run_.Form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Where(m_ => m_.Available).Select(m_ => m_.Name).ToArray();
                Assert.Equal(new[] { "MbrFile", "MbrView", "MbrDevices", "MbrActions", "MbrExtras", "MbrWindow", "MbrHelp" }, menus);
                // This is a lower bound only; separators and other non-button items are not
                // counted.
                Assert.True(run_.ToolBar.Items.OfType<ToolStripButton>().Count() >= 10);

                // status bar: port, database (the default database is opened), date and time
                string[] status = run_.StatusBar.Items.OfType<ToolStripItem>().Select(i_ => i_.Text).ToArray();
                // The indexes follow the status bar layout: 1 is the port, 4 the database name, 5
                // the date and 6 the time. Items 0, 2 and 3 are not checked.
                Assert.Equal("Interface", status[1]);
                Assert.Equal("Default", status[4]);
                CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
                // The date is formatted with the current UI culture's short date pattern, the same
                // culture the status bar is expected to use.
                Assert.Equal(DateTime.Now.ToString(ui.DateTimeFormat.ShortDatePattern, ui), status[5]);
                // A clock text other than 00:00:00 shows that the time field has been filled in.
                Assert.NotEqual("00:00:00", status[6]);

                // the device selection panel: readout (F3) and one button for each device plugin
                DeviceButton[] buttons = MainWindowRun.Descendants(run_.Form).OfType<DeviceButton>().ToArray();
                // Exactly one button must carry the F3 shortcut; Single fails on none or on
                // several.
                Assert.Single(buttons, b_ => b_.KeyShortcutCode == Keys.F3);
                Assert.Equal(5, buttons.Length);
                // The device list entry is excluded, so only the per-plugin entries are counted.
                Assert.Equal(4, run_.MenuItem("MbrDevices").DropDownItems.OfType<ToolStripMenuItem>().Count(i_ => i_.Name != "MbrDevicelist"));
            });
        }

        /// <summary>
        /// Each call creates a fresh folder under the temp path, named by a new GUID, so the same
        /// file name never collides between tests or runs. Only the folder is created, not the
        /// .devices file.
        /// </summary>
        private static string NewDatabasePath(string name_)
        {
            string dir = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.MainWindow", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name_ + ".devices");
        }

        /// <summary>
        /// Status bar item 4 holds the database name without its folder or extension:
        /// Created.devices shows as "Created".
        /// </summary>
        private static string DatabaseShown(MainWindowRun run_)
        {
            return run_.StatusBar.Items[4].Text;
        }

        /// <summary>
        /// Fails the test at once when the toolbar has no item of that name, instead of failing
        /// later on a null reference.
        /// </summary>
        private static ToolStripItem ToolButton(MainWindowRun run_, string name_)
        {
            ToolStripItem button = run_.ToolBar.Items[name_];
            Assert.NotNull(button);
            return button;
        }

        /// <summary>
        /// File menu and toolbar: a database is created (Save dialog), the default
        /// database comes back on closing, the database is opened again (Open dialog) and renamed
        /// (Save dialog). The status bar follows each step.
        /// </summary>
        [Fact]
        public void Databases_are_created_closed_opened_and_renamed_from_the_file_menu_and_toolbar()
        {
            string created = NewDatabasePath("Created");
            // The renamed file lies in the same fresh folder as the created one.
            string renamed = Path.Combine(Path.GetDirectoryName(created), "Renamed.devices");
            MainWindowRun.Show(run_ =>
            {
                ToolStripMenuItem create = run_.MenuItem("MbrFile", "MbrCreatenewdatabase");
                // The answer is queued before the click because the Save dialog opens inside the
                // click. The casts reach the dialog through the menu item's command.
                run_.AnswerFileDialog(((Taldetec.Api.Gui.Commands.SaveFileDialogCommand)((Taldetec.Api.Gui.Elements.MenubarItem)create).Action).Dialog, created);
                create.PerformClick();
                // The status bar may change only after queued messages are processed, so the test
                // pumps until the new name appears.
                run_.PumpUntil(() => DatabaseShown(run_) == "Created", "the created database in the status bar");
                Assert.True(File.Exists(created));

                run_.MenuItem("MbrFile", "MbrClosedatabase").PerformClick();
                run_.PumpUntil(() => DatabaseShown(run_) == "Default", "the default database after closing");

                ToolStripItem open = ToolButton(run_, "TbrOpendatabase");
                run_.AnswerFileDialog(((Taldetec.Api.Gui.Commands.OpenFileDialogCommand)((Taldetec.Api.Gui.Elements.ToolbarButton)open).Action).Dialog, created);
                open.PerformClick();
                run_.PumpUntil(() => DatabaseShown(run_) == "Created", "the opened database in the status bar");

                ToolStripItem rename = ToolButton(run_, "TbrRenamedatabase");
                run_.AnswerFileDialog(((Taldetec.Api.Gui.Commands.SaveFileDialogCommand)((Taldetec.Api.Gui.Elements.ToolbarButton)rename).Action).Dialog, renamed);
                rename.PerformClick();
                run_.PumpUntil(() => DatabaseShown(run_) == "Renamed", "the renamed database in the status bar");
                Assert.True(File.Exists(renamed));
                // A rename moves the file: the new path exists and the old one is gone.
                Assert.False(File.Exists(created));
                Assert.DoesNotContain(run_.Seen, s_ => s_.Contains("Exception"));

                // the database file is gone: renaming it fails and is reported, nothing is opened in its place
                string moved = Path.Combine(Path.GetDirectoryName(created), "Moved.devices");
                // Deleting the file under the open database makes the next rename fail.
                File.Delete(renamed);
                run_.AnswerFileDialog(((Taldetec.Api.Gui.Commands.SaveFileDialogCommand)((Taldetec.Api.Gui.Elements.ToolbarButton)rename).Action).Dialog, moved);
                rename.PerformClick();
                run_.PumpUntil(() => run_.ExceptionReports.Count > 0, "the report of the failed rename");
                // The first recorded exception report must name the rename failure.
                Assert.Contains("TaldetecDatabaseRenameFailedException", run_.ExceptionReports[0]);
                Assert.False(File.Exists(moved));
                // The failed rename must not switch the status bar to the target name.
                Assert.NotEqual("Moved", DatabaseShown(run_));
            });
        }

        /// <summary>
        /// Closing the main window (after its question) saves the database in use; the next start
        /// opens it again, and it is deleted from there (after its question): the default
        /// database takes its place.
        /// </summary>
        [Fact]
        public void Closing_saves_the_last_database_which_opens_at_the_next_start_and_is_deleted_there()
        {
            string kept = NewDatabasePath("Kept");
            // Closing the window writes the last used database path into the program settings, so
            // the settings are read first and restored in finally.
            var saved = FrameworkManager.Inst.ReadProgramSettings();
            try
            {
                MainWindowRun.Show(run_ =>
                {
                    ToolStripMenuItem create = run_.MenuItem("MbrFile", "MbrCreatenewdatabase");
                    run_.AnswerFileDialog(((Taldetec.Api.Gui.Commands.SaveFileDialogCommand)((Taldetec.Api.Gui.Elements.MenubarItem)create).Action).Dialog, kept);
                    create.PerformClick();
                    run_.PumpUntil(() => DatabaseShown(run_) == "Kept", "the created database in the status bar");

                    var settings = FrameworkManager.Inst.ReadProgramSettings();
                    // With OptAskBeforeCloseApp on, closing asks a question; MsgBoxButton answers
                    // it with Yes.
                    settings.OptAskBeforeCloseApp = true;
                    FrameworkManager.Inst.SaveProgramSettings(settings);
                    run_.MsgBoxButton = "buttonTextYes";
                    run_.Form.Close();
                    // Closing is awaited until the form is disposed, which is when the database
                    // path has been saved.
                    run_.PumpUntil(() => run_.Form.IsDisposed, "the main window to close");
                    Assert.Contains(run_.Seen, s_ => s_.StartsWith("MyMsgBoxForm: You are about to close the program."));
                }, false);
                // The saved path must be exactly the file that was created, not the default
                // database.
                Assert.Equal(kept, FrameworkManager.Inst.ReadProgramSettings().OptLastUsedDatabasePath);

                MainWindowRun.Show(run_ =>
                {
                    // On the second start, the last used database is opened without any action by
                    // the test.
                    Assert.Equal("Kept", DatabaseShown(run_));
                    // Deleting asks first; the Yes answer is set before the click that raises the
                    // question.
                    run_.MsgBoxButton = "buttonTextYes";
                    ToolButton(run_, "TbrDeletedatabase").PerformClick();
                    run_.PumpUntil(() => DatabaseShown(run_) == "Default", "the default database after deleting");
                    Assert.False(File.Exists(kept));
                }, false);
            }
            finally
            {
                // Restores the settings read at the start, including the last used database path
                // this test changed.
                FrameworkManager.Inst.SaveProgramSettings(saved);
            }
        }

        /// <summary>
        /// Extras / Options (toolbar button): a device user of the wrong length is refused (the
        /// dialog stays open, nothing is saved); a changed export folder is saved and shown again
        /// when the options are opened anew (menu item).
        /// </summary>
        [Fact]
        public void Options_are_saved_and_read_back_and_a_wrong_device_user_is_refused()
        {
            // A unique export folder name makes the saved value differ from any earlier one. The
            // test does not create the folder.
            string exportFolder = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.MainWindow", "Export" + Guid.NewGuid().ToString("N"));
            MainWindowRun.Show(run_ =>
            {
                string before = FrameworkManager.Inst.ReadProgramSettings().OptDefPathExport;
                bool refusedStaysOpen = false;
                // The handler gets each form that opens. It returns false for forms other than the
                // options, and true once it has dealt with the options form.
                run_.Answer(form_ =>
                {
                    if (!(form_ is OptionForm))
                    {
                        return false;
                    }
                    UcCredentials credentials = MainWindowRun.Descendants(form_).OfType<UcCredentials>().First();
                    PageData data = MainWindowRun.Descendants(form_).OfType<PageData>().Single();
                    ButtonOk ok = MainWindowRun.Descendants(form_).OfType<ButtonOk>().Single();
                    data.txtDefPathExport.Text = exportFolder;
                    credentials.UseCredentials = true;
                    // "12" is a device user of two characters, a length the options refuse.
                    credentials.User = "12";
                    ok.PerformClick();
                    // After OK, a form that is still visible and not disposed means the input was
                    // refused.
                    refusedStaysOpen = form_.Visible && !form_.IsDisposed;
                    // The refused OK must leave the stored export folder unchanged.
                    Assert.Equal(before, FrameworkManager.Inst.ReadProgramSettings().OptDefPathExport);

                    // Without credentials, the same OK passes and saves the new export folder.
                    credentials.UseCredentials = false;
                    ok.PerformClick();
                    return true;
                });
                ToolButton(run_, "TbrOptions").PerformClick();
                Assert.Contains("OptionForm", run_.Seen);
                // The flag is only set inside the handler, so this also fails if the options form
                // never opened.
                Assert.True(refusedStaysOpen, "the options were closed with a device user of two characters");
                Assert.Equal(exportFolder, FrameworkManager.Inst.ReadProgramSettings().OptDefPathExport);

                string shown = null;
                run_.Answer(form_ =>
                {
                    if (!(form_ is OptionForm))
                    {
                        return false;
                    }
                    // The options are opened a second time through the menu; the field must show
                    // the saved folder, read from the settings.
                    shown = MainWindowRun.Descendants(form_).OfType<PageData>().Single().txtDefPathExport.Text;
                    form_.Close();
                    return true;
                });
                run_.MenuItem("MbrExtras", "MbrOptions").PerformClick();
                Assert.Equal(exportFolder, shown);
            });
        }

        /// <summary>
        /// RestartStopped is thrown from the ApplicationRestarting handler, so the restart stops
        /// there and the test can catch it.
        /// </summary>
        private sealed class RestartStopped : Exception
        {
        }

        /// <summary>
        /// Another language chosen in the options is stored, the restart flag is set and the
        /// program announces its restart (the restart itself, Application.Restart, is stopped
        /// there); the main window then closes without its question.
        /// </summary>
        [Fact]
        public void A_language_change_is_stored_and_sets_the_restart_flag()
        {
            // The handler throws instead of letting the restart go ahead; the OK click inside the
            // answer handler catches it.
            EventHandler<EventArgs> stop = (sender_, args_) => { throw new RestartStopped(); };
            try
            {
                MainWindowRun.Show(run_ =>
                {
                    string chosen = null;
                    bool restarting = false;
                    run_.Answer(form_ =>
                    {
                        if (!(form_ is OptionForm))
                        {
                            return false;
                        }
                        PageGeneral general = MainWindowRun.Descendants(form_).OfType<PageGeneral>().Single();
                        // Picks the first listed language that differs from the selected one, so a
                        // real change is made; First fails if the list holds only one language.
                        chosen = general.cboCurrentLanguage.Items.Cast<string>().First(l_ => !Equals(l_, general.cboCurrentLanguage.SelectedItem));
                        general.cboCurrentLanguage.SelectedItem = chosen;
                        general.chkAskBeforeCloseApp.Checked = true;
                        try
                        {
                            MainWindowRun.Descendants(form_).OfType<ButtonOk>().Single().PerformClick();
                        }
                        catch (RestartStopped)
                        {
                            restarting = true;
                        }
                        return true;
                    });
                    // The handler is added just before the options open and removed in finally, so
                    // only this restart is stopped.
                    EventManager.ApplicationRestarting += stop;
                    run_.MenuItem("MbrExtras", "MbrOptions").PerformClick();

                    Assert.True(restarting, "no restart was announced");
                    Assert.True(Taldetec.Api.Gui.Properties.Settings.Default.IsApplicationRestart);
                    // The settings store the ISO name of the chosen language, not its display
                    // text.
                    Assert.Equal(FrameworkManager.Inst.GetIsoName(chosen), FrameworkManager.Inst.ReadProgramSettings().OptCurrentLanguage);

                    run_.Form.Close();
                    run_.PumpUntil(() => run_.Form.IsDisposed, "the main window to close");
                    Assert.DoesNotContain(run_.Seen, s_ => s_.StartsWith("MyMsgBoxForm: You are about to close the program."));
                });
            }
            finally
            {
                EventManager.ApplicationRestarting -= stop;
                // The restart flag is a saved user setting; it is cleared and saved so that later
                // starts are not treated as restarts.
                Taldetec.Api.Gui.Properties.Settings.Default.IsApplicationRestart = false;
                Taldetec.Api.Gui.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Devices / Device list: a stored heat meter is listed; Delete (after its question)
        /// removes it from the list and the database.
        /// </summary>
        [Fact]
        public void The_device_list_lists_a_stored_device_and_deletes_it()
        {
            string path = NewDatabasePath("Listed");
            MainWindowRun.Show(run_ =>
            {
                // The database is created directly through FrameworkManager, with no dialog; the
                // status bar then follows.
                FrameworkManager.Inst.CreateDatabase(path);
                run_.PumpUntil(() => DatabaseShown(run_) == "Listed", "the new database");
                // SaveThisData returns a positive value when the record is stored.
                Assert.True(FrameworkManager.Inst.SaveThisData(new TestDeviceData(), EDeviceDataType.Read) > 0);

                run_.MenuItem("MbrDevices", "MbrDevicelist").PerformClick();
                run_.PumpUntil(() => run_.Form.MdiChildren.OfType<DeviceListForm>().Any(), "the device list");
                DeviceListForm list = run_.Form.MdiChildren.OfType<DeviceListForm>().Single();
                ListView rows = MainWindowRun.Descendants(list).OfType<ListView>().Single();
                run_.PumpUntil(() => rows.Items.Count == 1, "the stored device in the list");
                // One of the row's cells must show 87654321.
                Assert.Contains("87654321", rows.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i_ => i_.Text));

                rows.Items[0].Selected = true;
                run_.MsgBoxButton = "buttonTextYes";
                // The delete asks first; the Yes answer set just before the click lets it go
                // ahead.
                MainWindowRun.Descendants(list).OfType<Button>().Single(b_ => b_.Name == "btnDelete").PerformClick();
                run_.PumpUntil(() => rows.Items.Count == 0, "the device to leave the list");
                // The device is removed from the database as well as from the list.
                Assert.Empty(FrameworkManager.Inst.GetDeviceListData());
                Assert.DoesNotContain(run_.Seen, s_ => s_.Contains("Exception"));
                // Switches back to the default database so later tests start from it.
                FrameworkManager.Inst.CloseActDbOpenDefDb();
            });
        }

        /// <summary>
        /// Clicks the one entry of the menu whose command has the type TCommand. Single fails when
        /// no entry or several entries match.
        /// </summary>
        private static void Click<TCommand>(MainWindowRun run_, string menu_)
        {
            run_.MenuItem(menu_).DropDownItems.OfType<Taldetec.Api.Gui.Elements.MenubarItem>().Single(i_ => i_.Action is TCommand).PerformClick();
        }

        /// <summary>
        /// View toggles, window tiling and cascading, help, support and about, the data
        /// visualizer (Ctrl+F12, then Ctrl+V) and the exception report of a failed database open
        /// run without throwing; their dialogs are closed as they come.
        /// </summary>
        [Fact]
        public void View_window_help_visualizer_and_exception_report_run_without_throwing()
        {
            string broken = NewDatabasePath("Broken");
            // Plain text is not a database, so opening this file fails.
            File.WriteAllText(broken, "no database");
            MainWindowRun.Show(run_ =>
            {
                ToolStrip toolBar = run_.ToolBar;
                // Each view toggle is clicked twice, so the window ends in its starting state.
                run_.MenuItem("MbrView", "MbrToolbar").PerformClick();
                Assert.False(toolBar.Visible);
                run_.MenuItem("MbrView", "MbrToolbar").PerformClick();
                Assert.True(toolBar.Visible);
                run_.MenuItem("MbrView", "MbrStatusbar").PerformClick();
                Assert.False(run_.StatusBar.Visible);
                run_.MenuItem("MbrView", "MbrStatusbar").PerformClick();
                Assert.True(run_.StatusBar.Visible);
                bool described = run_.MenuItem("MbrView", "MbrShowparameterdescription").Checked;
                run_.MenuItem("MbrView", "MbrShowparameterdescription").PerformClick();
                Assert.NotEqual(described, run_.MenuItem("MbrView", "MbrShowparameterdescription").Checked);
                run_.MenuItem("MbrView", "MbrShowparameterdescription").PerformClick();
                run_.MenuItem("MbrView", "MbrComponentselection").PerformClick();
                run_.MenuItem("MbrView", "MbrComponentselection").PerformClick();

                run_.MenuItem("MbrDevices", "MbrDevicelist").PerformClick();
                // The device list is opened first, so the tile and cascade commands have an MDI
                // child to arrange.
                run_.PumpUntil(() => run_.Form.MdiChildren.Length == 1, "the device list");
                Click<Taldetec.Api.Gui.Commands.WindowTileHorizontalCommand>(run_, "MbrWindow");
                Click<Taldetec.Api.Gui.Commands.WindowTileVerticalCommand>(run_, "MbrWindow");
                Click<Taldetec.Api.Gui.Commands.WindowCascadeCommand>(run_, "MbrWindow");

                Click<Taldetec.Api.Gui.Commands.HelpContentCommand>(run_, "MbrHelp");
                Click<Taldetec.Api.Gui.Commands.HelpSearchCommand>(run_, "MbrHelp");
                Click<Taldetec.Api.Gui.Commands.SupportAboutCommand>(run_, "MbrHelp");
                Click<Taldetec.Api.Gui.Commands.HelpAboutCommand>(run_, "MbrHelp");
                Assert.Contains("AboutForm", run_.Seen);
                Assert.Contains("SupportForm", run_.Seen);

                // OnKeyDown is protected, so it is called by reflection. This delivers the keys to
                // the main form whichever control has focus.
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                keyDown.Invoke(run_.Form, new object[] { new KeyEventArgs(Keys.Control | Keys.F12) });
                // Ctrl+F12 comes first; Ctrl+V then opens the data visualizer.
                keyDown.Invoke(run_.Form, new object[] { new KeyEventArgs(Keys.Control | Keys.V) });
                // Exactly one data visualizer must be open.
                DataVisualizer visualizer = Application.OpenForms.OfType<DataVisualizer>().Single();
                // Pumps messages for a while so the visualizer can handle them before it is
                // closed.
                run_.Pump(200);
                visualizer.Close();

                ToolStripItem open = ToolButton(run_, "TbrOpendatabase");
                run_.AnswerFileDialog(((Taldetec.Api.Gui.Commands.OpenFileDialogCommand)((Taldetec.Api.Gui.Elements.ToolbarButton)open).Action).Dialog, broken);
                open.PerformClick();
                run_.PumpUntil(() => run_.Seen.Any(s_ => s_.StartsWith("MyMsgBoxForm: Failed to open the database")), "the message on the broken database");
                // After the failed open, the default database is shown again.
                run_.PumpUntil(() => DatabaseShown(run_) == "Default", "the default database after the broken one");

                // an error report as FrameworkManager.HandleException makes it: logged, then shown
                ExceptionLog report = Taldetec.Api.Singleton<ExceptionManager>.Inst.SetData(new TaldetecUnhandledException(
                    new InvalidOperationException("test"), ExceptionSeverity.Warning, "MainWindowTests", "exception report"));
                // Raising the exception event with the logged report must show the ExceptionForm.
                EventManager.InvokeExceptionData(this, new ExceptionDataEventArgs(report));
                Assert.Contains("ExceptionForm", run_.Seen);
            });
        }
    }
}
