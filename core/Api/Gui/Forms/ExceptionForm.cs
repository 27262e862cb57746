/*
 * Shows one ExceptionLog record in a dialog and writes the same content to the logger. The
 * constructor builds the controls, stores the record in Data, applies OEM styling and translated
 * captions, and then fills the view. ShowExceptionInfos turns the category and severity ids into
 * localized text and an icon, formats the date in the UI culture, and builds a tab-aligned detail
 * block followed by one line per stack entry. The Details button switches the window between two
 * fixed heights, and the link opens the fault folder in Explorer. Errors while filling the view go
 * to Tracker and are not thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Logging;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.Gui.Forms.Templates;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;
using Taldetec.Api.Settings;

namespace Taldetec.Api.Gui.Forms
{
    public class ExceptionForm : BaseFormMdiChild
    {
        private PictureBox ExceptionLogo;
        private Label lbExceptionSeverity;
        private CheckBox CmdExpandOrCollapse;
        private Panel Workspace;
        private Label lbExceptionDateTime;
        private Label lbDescribtionExceptionInfo;
        private Panel paExceptionDetails;
        private Panel paDescribtionExceptionInfo;
        private ButtonOk btnOK;
        private LinkLabel lbInfoDatabase;
        private RichTextBox rtbExceptionInfo;
        private RichTextBox rtbExceptionDetails;
        private Label lbDescribtionExceptionDetails;

        /// <summary>
        /// ShowExceptionInfos writes one error entry here for each record it shows.
        /// </summary>
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ExceptionForm));
        private IContainer components = null;

        #region Properties

        /// <summary>
        /// Setting this after construction does not refresh the controls, because
        /// ShowExceptionInfos only runs from InitInstance.
        /// </summary>
        public ExceptionLog Data { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because InitInstance writes into the controls it
        /// creates. data_ may be null: the translated captions are still set, but no record details
        /// appear and nothing is logged.
        /// </summary>
        public ExceptionForm(ExceptionLog data_)
        {
            InitializeComponent();
            InitInstance(data_);
        }
        #endregion

        #region Methodes

        /// <summary>
        /// The order matters. The translated captions are set before ShowExceptionInfos, which
        /// overwrites the window title and the severity label when Data is present. So the "Error
        /// type" and "Error severity level" captions stay visible only when Data is null.
        /// </summary>
        private void InitInstance(ExceptionLog data_)
        {
            Data = data_;

            // Only the click is wired here. The key handler is wired in InitializeComponent, and
            // both paths end in OnExpandCollapseForm.
            CmdExpandOrCollapse.Click += OnExpandCollapseForm;
            SetOemSettings();
            CmdExpandOrCollapse.Text = MultiLang.MultiLangBase<ml>.ml_string(1051, "&Details");
            lbDescribtionExceptionDetails.Text = MultiLang.MultiLangBase<ml>.ml_string(1052, "Error reference/details");
            lbDescribtionExceptionInfo.Text = MultiLang.MultiLangBase<ml>.ml_string(1054, "Error description");
            lbExceptionDateTime.Text = MultiLang.MultiLangBase<Api.ml>.ml_string(46, "Error date");
            lbExceptionSeverity.Text = MultiLang.MultiLangBase<ml>.ml_string(1050, "Error severity level");
            lbInfoDatabase.Text = MultiLang.MultiLangBase<ml>.ml_string(1053, "Please send error file (Exception.data) to Support");
            Text = MultiLang.MultiLangBase<ml>.ml_string(1049, "Error type");
            ShowExceptionInfos();



        }

        /// <summary>
        /// The link takes the OEM header color, and both footer buttons get the OEM footer text
        /// style.
        /// </summary>
        private void SetOemSettings()
        {
            lbInfoDatabase.LinkColor = OemSettings.TextColorHeader;
            OemSettings.SetTextFooter(btnOK);
            OemSettings.SetTextFooter(CmdExpandOrCollapse);
        }



        private void ShowExceptionInfos()
        {

            // Any exception is passed to Tracker.WriteToProtocol and not rethrown. The form then
            // opens with whatever controls were filled before the failure.
            try
            {
                // With no data, the title and labels keep their captions and nothing is logged.
                if (Data != null)
                {

                    // Inside this block the window title holds the category, not the generic
                    // caption. The log call at the end reads it back through Text, so it must be
                    // set before that call.
                    Text = EvaluateExceptionCategory();
                    // Each EvaluateSeverity call builds a new array. The text is taken from one
                    // call and the image from a second.
                    lbExceptionSeverity.Text = EvaluateSeverity()[(int)DisplayExceptionSeverity.Text].ToString();
                    ExceptionLogo.Image = (Image)EvaluateSeverity()[(int)DisplayExceptionSeverity.Image];
                    CultureInfo cInfo = Thread.CurrentThread.CurrentUICulture;

                    // The date uses the full date and time pattern of the current UI culture, so
                    // its layout follows the user's language.
                    lbExceptionDateTime.Text = Data.ErrorDateTime.ToString(cInfo.DateTimeFormat.FullDateTimePattern, cInfo);

                    // MessageRessourceId is shown as it stands; no resource lookup is made here.
                    string messageText = Data.MessageRessourceId;

                    // The two blank lines separate the message from the details, which are
                    // appended after it in the log entry.
                    rtbExceptionInfo.Text = messageText;
                    rtbExceptionInfo.Text += Environment.NewLine;
                    rtbExceptionInfo.Text += Environment.NewLine;
                    // Labels shorter than one tab stop take two tabs and longer ones take one, so
                    // the values line up in a column.
                    StringBuilder detailInfo = new StringBuilder();
                    detailInfo.AppendFormat("ComputerName:\t\t{0}{1}", Data.ComputerName, Environment.NewLine);
                    detailInfo.AppendFormat("ExceptionType:\t\t{0}{1}", Data.TaldetecExceptionType, Environment.NewLine);
                    detailInfo.AppendFormat("NetExceptionType:\t{0}{1}", Data.NetExceptionType, Environment.NewLine);
                    detailInfo.AppendFormat("NetFrameworkVersion:\t{0}{1}", Data.NetFrameworkVersion, Environment.NewLine);
                    detailInfo.AppendFormat("OperatingSystemName:\t{0}{1}", Data.OperatingSystemName, Environment.NewLine);
                    detailInfo.AppendFormat("OperatingSystemVersion:\t{0}{1}", Data.OperatingSystemVersion, Environment.NewLine);
                    detailInfo.AppendFormat("WindowsDomainName:\t{0}{1}", Data.WindowsDomainName, Environment.NewLine);
                    detailInfo.AppendFormat("WindowsUserName:\t{0}{1}", Data.WindowsUserName, Environment.NewLine);
                    detailInfo.AppendFormat("ProgramUserName:\t{0}{1}", Data.TaldetecUserName, Environment.NewLine);
                    detailInfo.AppendFormat("StackInfos: {0}", Environment.NewLine);
                    // The stack lines below are appended to this text with +=, so this assignment
                    // must come first.
                    rtbExceptionDetails.Text = detailInfo.ToString();

                    // With no stack entries, the details end with the bare "StackInfos:" header.
                    if (Data.StackInfos != null)
                    {
                        foreach (StackTraceInfo stackInfo in Data.StackInfos)
                        {
                            // Each entry becomes one line, e.g. a file, module and method give
                            // "file >> module >> method".
                            rtbExceptionDetails.Text += string.Format("{0} >> {1} >> {2}", stackInfo.FileName, stackInfo.Modulname, stackInfo.Methodname);
                            rtbExceptionDetails.Text += Environment.NewLine;
                        }
                    }
                    //Log to logfile:
                    _log.ErrorFormat("{0} ({1}): {2}{3}", Text, lbExceptionSeverity.Text, rtbExceptionInfo.Text, rtbExceptionDetails.Text);
                }
            }
            catch (System.Exception exc)
            {
                // MethodBase.GetCurrentMethod gives Tracker this method as the place where the
                // failure happened.
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc);
            }
        }

        /// <summary>
        /// Maps SeverityId to an icon and a localized caption. They come back as an untyped array
        /// indexed by DisplayExceptionSeverity, so callers must cast the Image slot to Image and
        /// the Text slot to a string.
        /// </summary>
        private object[] EvaluateSeverity()
        {

            Image image;
            string severityMessage;

            // Enum.ToObject does not check that SeverityId is a defined member, so any unknown id
            // reaches the default branch and shows the information icon with "Note".
            switch ((ExceptionSeverity)Enum.ToObject(typeof(ExceptionSeverity), Data.SeverityId))
            {
                case ExceptionSeverity.Warning:

                    image = Resources.warning;
                    severityMessage = MultiLang.MultiLangBase<ml>.ml_string(1116, "Warning");

                    break;
                case ExceptionSeverity.Error:

                    image = Resources.error;
                    severityMessage = MultiLang.MultiLangBase<Api.ml>.ml_string(88, "Error");

                    break;
                case ExceptionSeverity.CriticalError:

                    // CriticalError and AbortException share the error icon with Error, so only
                    // the caption tells them apart.
                    image = Resources.error;
                    severityMessage = MultiLang.MultiLangBase<ml>.ml_string(1118, "Critical error");

                    break;

                case ExceptionSeverity.AbortException:

                    image = Resources.error;
                    severityMessage = MultiLang.MultiLangBase<ml>.ml_string(1119, "Abort exception");

                    break;
                default:
                    image = Resources.information;
                    severityMessage = MultiLang.MultiLangBase<ml>.ml_string(1120, "Note");
                    break;
            }

            // The array has one slot per DisplayExceptionSeverity member, currently two. Each slot
            // is filled by that member's value as index.
            object[] result = new object[(int)Enum.GetValues(typeof(DisplayExceptionSeverity)).Length];
            result[(int)DisplayExceptionSeverity.Image] = image;
            result[(int)DisplayExceptionSeverity.Text] = severityMessage;
            return result;
        }

        /// <summary>
        /// Maps CategoryId to the localized window title: 1 gives "Program error", 2 "System error"
        /// and 3 "User error".
        /// </summary>
        private string EvaluateExceptionCategory()
        {
            string result;
            // Any CategoryId other than 1, 2 or 3, including 0, shows "Unknown error".
            switch (Data.CategoryId)
            {
                case 1:
                    result = MultiLang.MultiLangBase<ml>.ml_string(1115, "Program error");
                    break;
                case 2:
                    result = MultiLang.MultiLangBase<ml>.ml_string(1121, "System error");
                    break;
                case 3:
                    result = MultiLang.MultiLangBase<ml>.ml_string(1122, "User error");
                    break;
                default:
                    result = MultiLang.MultiLangBase<ml>.ml_string(1123, "Unknown error");
                    break;
            }
            return result;

        }



        #endregion

        #region Events



        /// <summary>
        /// Runs for a mouse click and, through CmdExpandOrCollapseKeyPress, for Enter.
        /// </summary>
        private void OnExpandCollapseForm(object sender_, EventArgs evArgs_)
        {

            // Only a height of exactly 460 counts as expanded. Any other height, including the
            // starting size, expands on the next click. Both 260 and 460 lie within MinimumSize
            // 250 and MaximumSize 480.
            if (Height == 460)
            {
                Height = 260;
                // The arrow shows what the next click will do: ExpandArrow after collapsing,
                // CollapseArrow after expanding.
                CmdExpandOrCollapse.Image = Resources.ExpandArrow;
            }
            else
            {
                Height = 460;
                CmdExpandOrCollapse.Image = Resources.CollapseArrow;
            }

        }

        /// <summary>
        /// Wired to the OK button's Click. That button also has DialogResult OK, so a modal caller
        /// gets OK back.
        /// </summary>
        private void FormClose(object sender_, EventArgs evArgs_)
        {
            Close();
        }

        /// <summary>
        /// Enter arrives here as '\r'. It toggles the details the same way a click does.
        /// </summary>
        private void CmdExpandOrCollapseKeyPress(object sender_, KeyPressEventArgs evArgs_)
        {
            if (evArgs_.KeyChar == '\r')
            {
                OnExpandCollapseForm(CmdExpandOrCollapse, new EventArgs());
            }
        }

        private void LbInfoDatabaseLinkClicked(object sender_, LinkLabelLinkClickedEventArgs evArgs_)
        {
            // The link caption names the error file, but the click opens the containing fault
            // folder from FolderManager, not the file.
            string folderPath = Singleton<FolderManager>.Inst.ApplicationFaultPath;

            // If the fault folder does not exist, the link does nothing.
            if (Directory.Exists(folderPath))
            {
                // The folder path is passed to explorer.exe as its argument, which opens a
                // separate Explorer window.
                System.Diagnostics.Process.Start("explorer.exe", folderPath);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header and Footer come from the base class and are filled here, not created. Layout is
        /// suspended while controls are added and resumed at the end, so positions are computed
        /// once. The client area is 490 high minus nothing wide: 419 high, with a 46-high header, a
        /// 46-high footer at y 373, and 327 left for Workspace.
        /// </summary>
        private void InitializeComponent()
        {
            ExceptionLogo = new PictureBox();
            lbExceptionSeverity = new Label();
            CmdExpandOrCollapse = new CheckBox();
            Workspace = new Panel();
            lbDescribtionExceptionDetails = new Label();
            lbInfoDatabase = new LinkLabel();
            paDescribtionExceptionInfo = new Panel();
            rtbExceptionInfo = new RichTextBox();
            paExceptionDetails = new Panel();
            rtbExceptionDetails = new RichTextBox();
            lbDescribtionExceptionInfo = new Label();
            lbExceptionDateTime = new Label();
            btnOK = new ButtonOk();
            Header.SuspendLayout();
            Footer.SuspendLayout();
            ((ISupportInitialize)ExceptionLogo).BeginInit();
            Workspace.SuspendLayout();
            paDescribtionExceptionInfo.SuspendLayout();
            paExceptionDetails.SuspendLayout();
            SuspendLayout();
            // 
            // Header
            // 
            Header.Controls.Add(lbExceptionDateTime);
            Header.Controls.Add(ExceptionLogo);
            Header.Controls.Add(lbExceptionSeverity);
            Header.Size = new Size(490, 46);
            // 
            // Footer
            // 
            Footer.Controls.Add(btnOK);
            Footer.Controls.Add(CmdExpandOrCollapse);
            Footer.Location = new Point(0, 373);
            Footer.Size = new Size(490, 46);
            // 
            // ExceptionLogo
            // 
            ExceptionLogo.Location = new Point(8, 8);
            ExceptionLogo.Name = "ExceptionLogo";
            ExceptionLogo.Size = new Size(32, 32);
            ExceptionLogo.SizeMode = PictureBoxSizeMode.Zoom;
            ExceptionLogo.TabIndex = 2;
            ExceptionLogo.TabStop = false;
            // 
            // lbExceptionSeverity
            // 
            lbExceptionSeverity.AutoSize = true;
            lbExceptionSeverity.Font = new Font("Arial", 9F);
            lbExceptionSeverity.Location = new Point(57, 16);
            lbExceptionSeverity.Name = "lbExceptionSeverity";
            lbExceptionSeverity.Size = new Size(106, 15);
            lbExceptionSeverity.TabIndex = 4;
            lbExceptionSeverity.Text = "Error severity level";
            // 
            // CmdExpandOrCollapse
            // 
            CmdExpandOrCollapse.Appearance = Appearance.Button;
            CmdExpandOrCollapse.Dock = DockStyle.Left;
            CmdExpandOrCollapse.Image = Resources.ExpandArrow;
            CmdExpandOrCollapse.Location = new Point(5, 5);
            CmdExpandOrCollapse.Name = "CmdExpandOrCollapse";
            CmdExpandOrCollapse.Size = new Size(90, 36);
            CmdExpandOrCollapse.TabIndex = 1;
            CmdExpandOrCollapse.Text = "&Details";
            CmdExpandOrCollapse.TextImageRelation = TextImageRelation.ImageBeforeText;
            CmdExpandOrCollapse.UseVisualStyleBackColor = true;
            CmdExpandOrCollapse.KeyPress += CmdExpandOrCollapseKeyPress;
            // 
            // Workspace
            // 
            Workspace.Controls.Add(lbDescribtionExceptionDetails);
            Workspace.Controls.Add(lbInfoDatabase);
            Workspace.Controls.Add(paDescribtionExceptionInfo);
            Workspace.Controls.Add(paExceptionDetails);
            Workspace.Controls.Add(lbDescribtionExceptionInfo);
            Workspace.Dock = DockStyle.Fill;
            Workspace.Location = new Point(0, 46);
            Workspace.Name = "Workspace";
            Workspace.Padding = new Padding(10);
            Workspace.Size = new Size(490, 327);
            Workspace.TabIndex = 2;
            // 
            // lbDescribtionExceptionDetails
            // 
            lbDescribtionExceptionDetails.AutoSize = true;
            lbDescribtionExceptionDetails.Font = new Font("Arial", 9F, FontStyle.Bold);
            lbDescribtionExceptionDetails.ImeMode = ImeMode.NoControl;
            lbDescribtionExceptionDetails.Location = new Point(14, 137);
            lbDescribtionExceptionDetails.Margin = new Padding(3, 5, 3, 0);
            lbDescribtionExceptionDetails.Name = "lbDescribtionExceptionDetails";
            lbDescribtionExceptionDetails.Size = new Size(136, 15);
            lbDescribtionExceptionDetails.TabIndex = 14;
            lbDescribtionExceptionDetails.Text = "Error reference/details";
            // 
            // lbInfoDatabase
            // 
            lbInfoDatabase.AutoSize = true;
            lbInfoDatabase.Font = new Font("Arial", 9F);
            lbInfoDatabase.ImeMode = ImeMode.NoControl;
            lbInfoDatabase.Location = new Point(13, 300);
            lbInfoDatabase.Name = "lbInfoDatabase";
            lbInfoDatabase.Size = new Size(275, 15);
            lbInfoDatabase.TabIndex = 13;
            lbInfoDatabase.TabStop = true;
            lbInfoDatabase.Text = "Please send error file (Exception.data) to Support";
            lbInfoDatabase.LinkClicked += LbInfoDatabaseLinkClicked;
            // 
            // paDescribtionExceptionInfo
            // 
            paDescribtionExceptionInfo.Controls.Add(rtbExceptionInfo);
            paDescribtionExceptionInfo.Location = new Point(13, 35);
            paDescribtionExceptionInfo.Name = "paDescribtionExceptionInfo";
            paDescribtionExceptionInfo.Size = new Size(449, 88);
            paDescribtionExceptionInfo.TabIndex = 12;
            // 
            // rtbExceptionInfo
            // 
            rtbExceptionInfo.BackColor = Color.FromArgb(241, 241, 241);
            rtbExceptionInfo.Dock = DockStyle.Fill;
            rtbExceptionInfo.Font = new Font("Arial", 9F);
            rtbExceptionInfo.Location = new Point(0, 0);
            rtbExceptionInfo.Name = "rtbExceptionInfo";
            rtbExceptionInfo.ReadOnly = true;
            rtbExceptionInfo.Size = new Size(449, 88);
            rtbExceptionInfo.TabIndex = 14;
            rtbExceptionInfo.Text = "";
            // 
            // paExceptionDetails
            // 
            paExceptionDetails.Controls.Add(rtbExceptionDetails);
            paExceptionDetails.Location = new Point(13, 159);
            paExceptionDetails.Name = "paExceptionDetails";
            paExceptionDetails.Size = new Size(449, 129);
            paExceptionDetails.TabIndex = 11;
            // 
            // rtbExceptionDetails
            // 
            rtbExceptionDetails.BackColor = Color.FromArgb(241, 241, 241);
            rtbExceptionDetails.Dock = DockStyle.Fill;
            rtbExceptionDetails.Font = new Font("Arial", 9F);
            rtbExceptionDetails.Location = new Point(0, 0);
            rtbExceptionDetails.Name = "rtbExceptionDetails";
            rtbExceptionDetails.ReadOnly = true;
            rtbExceptionDetails.Size = new Size(449, 129);
            rtbExceptionDetails.TabIndex = 15;
            rtbExceptionDetails.Text = "";
            // 
            // lbDescribtionExceptionInfo
            // 
            lbDescribtionExceptionInfo.AutoSize = true;
            lbDescribtionExceptionInfo.Font = new Font("Arial", 9F, FontStyle.Bold);
            lbDescribtionExceptionInfo.Location = new Point(13, 14);
            lbDescribtionExceptionInfo.Margin = new Padding(3, 5, 3, 0);
            lbDescribtionExceptionInfo.Name = "lbDescribtionExceptionInfo";
            lbDescribtionExceptionInfo.Size = new Size(103, 15);
            lbDescribtionExceptionInfo.TabIndex = 3;
            lbDescribtionExceptionInfo.Text = "Error description";
            // 
            // lbExceptionDateTime
            // 
            lbExceptionDateTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lbExceptionDateTime.Font = new Font("Arial", 9F);
            lbExceptionDateTime.ImeMode = ImeMode.NoControl;
            lbExceptionDateTime.Location = new Point(247, 16);
            lbExceptionDateTime.Name = "lbExceptionDateTime";
            lbExceptionDateTime.Size = new Size(231, 15);
            lbExceptionDateTime.TabIndex = 3;
            lbExceptionDateTime.Text = "Error date";
            lbExceptionDateTime.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Right;
            btnOK.Location = new Point(395, 5);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(90, 36);
            btnOK.TabIndex = 2;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += FormClose;
            // 
            // ExceptionForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(490, 419);
            Controls.Add(Workspace);
            Font = new Font("Arial", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MaximumSize = new Size(680, 480);
            MinimizeBox = false;
            MinimumSize = new Size(480, 250);
            Name = "ExceptionForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Error type";
            Controls.SetChildIndex(Header, 0);
            Controls.SetChildIndex(Footer, 0);
            Controls.SetChildIndex(Workspace, 0);
            Header.ResumeLayout(false);
            Header.PerformLayout();
            Footer.ResumeLayout(false);
            ((ISupportInitialize)ExceptionLogo).EndInit();
            Workspace.ResumeLayout(false);
            Workspace.PerformLayout();
            paDescribtionExceptionInfo.ResumeLayout(false);
            paExceptionDetails.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The values are used as array indexes in EvaluateSeverity, so they must stay contiguous
        /// from 0.
        /// </summary>
        private enum DisplayExceptionSeverity
        {
            /// <summary>
            /// Image must stay 0 and Text 1, because EvaluateSeverity sizes its array from the
            /// member count and uses these values as slots.
            /// </summary>
            Image = 0,
            Text = 1,
        }
    }
}
