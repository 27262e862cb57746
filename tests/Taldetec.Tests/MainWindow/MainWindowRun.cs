namespace Taldetec.Tests.MainWindow
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Taldetec.Api;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Gui.Sessions;
    using Taldetec.Api.Plugins;
    using Taldetec.Api.Settings.BusinessObjects;
    using Taldetec.Architecture;
    using Taldetec.Calratro.Gui.Windows.Application;
    using Taldetec.Framework;
    using Taldetec.Security;
    using Taldetec.Tests.Plugins;
    using Xunit;

    /// <summary>
    /// Starts behind the licence check as TaldetecApplicationContext does after a passed
    /// self-test: the framework is built (FrameworkArchitect.Builder), the device plugins are
    /// loaded as 043 Components loads them and announced, and MainForm is shown with a
    /// MainFormSession inside a running message loop. The test body runs in that loop; modal
    /// dialogs (message boxes, file dialogs, options) are answered from a timer that ticks in
    /// their own modal loop. The program settings are put back afterwards.
    /// </summary>
    internal sealed class MainWindowRun
    {
        private static readonly string[] DevicePlugins =
        {
            "Taldetec.Plugins.Device.heat.dll", "Taldetec.Plugins.Device.water.dll",
            "Taldetec.Plugins.Device.caloric.dll", "Taldetec.Plugins.Device.module.dll",
        };

        private static readonly Lazy<bool> Framework = new Lazy<bool>(BuildFramework);

        private readonly List<string> _seen = new List<string>();
        private Func<Form, bool> _answer;

        public readonly List<string> ExceptionReports = new List<string>();

        public MainForm Form { get; private set; }

        public MainFormSession Session { get; private set; }

        /// <summary> Type names (and message texts) of the modal forms that were answered. </summary>
        public IList<string> Seen
        {
            get { return _seen; }
        }

        /// <summary> The button (Tag of TaldetecMsgBox: buttonTextYes/No/OK) to press in message boxes. </summary>
        public string MsgBoxButton { get; set; }

        private static bool BuildFramework()
        {
            MethodInfo builder = typeof(FrameworkArchitect).GetMethod("Builder", BindingFlags.Instance | BindingFlags.NonPublic);
            builder.Invoke(Singleton<FrameworkArchitect>.Inst, null);
            try
            {
                Singleton<SecurityManager>.Inst.LoadComponents(Path.Combine(Application.StartupPath, "Plugins"));
            }
            catch (InvalidProgramException)
            {
            }
            foreach (string plugin in DevicePlugins)
            {
                // as Components.LoadPlugins does, the plugin's languages are told to the language manager
                var languages = PluginFiles.LoadAndAnnounce(plugin) as IPluginLanguages;
                if (languages != null)
                {
                    EventManager.InvokeUpdateSupportedLanguage(new SupportedLanguageEventArgs(languages.GetSupportedLanguages(), ((IPlugin)languages).Id));
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the main window, runs the body in its message loop, closes the window and puts
        /// the settings back.
        /// </summary>
        public static void Show(Action<MainWindowRun> body_, bool restoreSettings_ = true)
        {
            Assert.True(Framework.Value);
            ProgramSettings saved = FrameworkManager.Inst.ReadProgramSettings();
            var run = new MainWindowRun();
            Exception failure = null;
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // as Program.Main does before the application context starts
                TaldetecApplicationContext.SetCurrentLanguage();
                Application.SetCompatibleTextRenderingDefault(false);
                using (var context = new ApplicationContext())
                using (var start = new System.Windows.Forms.Timer { Interval = 10 })
                using (var answerer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    answerer.Tick += (sender_, args_) => run.AnswerModalForms();
                    start.Tick += (sender_, args_) =>
                    {
                        start.Stop();
                        try
                        {
                            run.Session = new MainFormSession();
                            run.Form = new MainForm(run.Session);
                            run.Form.StartPosition = FormStartPosition.CenterScreen;
                            run.Form.Show();
                            run.Form.WindowState = FormWindowState.Maximized;
                            run.PumpUntil(() => run.Form.Controls.OfType<Control>().Any(c_ => c_.GetType().Name == "DeviceSelectionPanel"), "the device selection panel");
                            body_(run);
                        }
                        catch (Exception exc)
                        {
                            failure = exc;
                        }
                        finally
                        {
                            if (run.Form != null && !run.Form.IsDisposed)
                            {
                                run.Session.SuppressExitQuestion = true;
                                run.Form.Close();
                            }
                            context.ExitThread();
                        }
                    };
                    answerer.Start();
                    start.Start();
                    Application.Run(context);
                }
            }
            finally
            {
                if (restoreSettings_)
                {
                    FrameworkManager.Inst.SaveProgramSettings(saved);
                }
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                Thread.CurrentThread.CurrentCulture = culture;
            }
            if (failure != null)
            {
                throw new Exception("in the main window: " + failure.Message, failure);
            }
        }

        /// <summary> Answers the next modal form the check accepts with the action given. </summary>
        public void Answer(Func<Form, bool> answer_)
        {
            _answer = answer_;
        }

        /// <summary> Lets the message loop run until the condition holds (or fails after 10 s). </summary>
        public void PumpUntil(Func<bool> condition_, string what_)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition_())
            {
                Assert.True(DateTime.Now < end, "waited in vain for " + what_ + "; answered: " + string.Join("|", _seen) + " " + string.Join("||", ExceptionReports));
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Pump(int milliseconds_)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds_);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private void AnswerModalForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal)
                {
                    continue;
                }
                if (_answer != null && _answer(form))
                {
                    _answer = null;
                    _seen.Add(form.GetType().Name);
                    continue;
                }
                if (form.GetType().Name == "MyMsgBoxForm")
                {
                    string text = string.Join(" ", Descendants(form).OfType<Label>().Select(l_ => l_.Text));
                    _seen.Add("MyMsgBoxForm: " + text);
                    Button button = Descendants(form).OfType<Button>().FirstOrDefault(b_ => (b_.Tag as string) == MsgBoxButton)
                        ?? Descendants(form).OfType<Button>().FirstOrDefault(b_ => (b_.Tag as string) == "buttonTextOK")
                        ?? Descendants(form).OfType<Button>().FirstOrDefault(b_ => (b_.Tag as string) == "buttonTextNo");
                    if (button != null)
                    {
                        button.PerformClick();
                    }
                    continue;
                }
                // anything else unexpected (an exception report, a dialog) is noted and closed
                _seen.Add(form.GetType().Name);
                var report = form as Taldetec.Api.Gui.Forms.ExceptionForm;
                if (report != null && report.Data != null)
                {
                    ExceptionReports.Add(report.Data.NetExceptionType + ": " + report.Data.MessageRessourceId + " at "
                        + string.Join(" < ", report.Data.StackInfos.Select(i_ => i_.Modulname + "." + i_.Methodname + ":" + i_.Linenumber)));
                }
                form.Close();
            }
        }

        public static IEnumerable<Control> Descendants(Control parent_)
        {
            foreach (Control child in parent_.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary> The menu item of the main menu bar under the given path of names ("MbrFile", ...). </summary>
        public ToolStripMenuItem MenuItem(params string[] path_)
        {
            MenuStrip menu = Form.MainMenuStrip;
            ToolStripItemCollection items = menu.Items;
            ToolStripMenuItem item = null;
            foreach (string name in path_)
            {
                item = items.OfType<ToolStripMenuItem>().FirstOrDefault(i_ => i_.Name == name);
                Assert.True(item != null, "no menu item " + name + " among " + string.Join(", ", items.OfType<ToolStripItem>().Select(i_ => i_.Name)));
                items = item.DropDownItems;
            }
            return item;
        }

        public ToolStrip ToolBar
        {
            get { return Descendants(Form).OfType<ToolStrip>().First(t_ => !(t_ is MenuStrip) && !(t_ is StatusStrip)); }
        }

        public StatusStrip StatusBar
        {
            get { return Descendants(Form).OfType<StatusStrip>().First(); }
        }

        /// <summary>
        /// Answers the file dialog of the command with the path: the path is typed into the
        /// dialog's file name box and its Open/Save button pressed.
        /// </summary>
        public void AnswerFileDialog(FileDialog dialog_, string path_)
        {
            FieldInfo formField = typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic);
            Answer(form_ =>
            {
                if (!ReferenceEquals(form_, formField.GetValue(dialog_)))
                {
                    return false;
                }
                var nameBox = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog_);
                var okButton = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog_);
                nameBox.Text = path_;
                okButton.PerformClick();
                return true;
            });
        }
    }
}
