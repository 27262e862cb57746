/*
 * Builds a non-title row editor whose value is a read-only bordered label. That label is created
 * here and handed to the base's InsertEditorValue. It then sits in the base grid's value column
 * next to the caption and status image. The editor's string Value reads and writes the label's
 * Text directly.
 */
namespace Taldetec.Presentation.Common.Controls.Editors
{
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using Interfaces;
    using Oem;
    using Oem.Interfaces;

    internal sealed class CommonLabelEditor : BaseLabelEditor, ICommonLabelEditor
    {
        #region Constructors

        public CommonLabelEditor()
            : this(OemDesign.AppDesign) { }

        /// <summary>
        /// Passing false makes this a normal editor: status changes are shown and the indent goes
        /// before the caption.
        /// </summary>
        public CommonLabelEditor(IOemDesign oemDesign_)
            : base(oemDesign_, false)
        {
            InitInstance();
        }

        #endregion

        #region Elements

        #region -> Properties

        private CommonLabel _editorValue;

        string ICommonLabelEditor.Value
        {
            get { return (this._editorValue.Text); }
            set { this._editorValue.Text = (value); }
        }

        #endregion

        #endregion

        #region GUI

        private void InitInstance()
        {
            this.InitializeProperties();
        }

        private void InitializeProperties()
        {
            this.Margin = (new Padding(1));

            this.SetupEditorValue();
            this.SetupLabelEditor();
        }

        private void SetupEditorValue()
        {
            if (this._editorValue == null)
            {
                this._editorValue = new CommonLabel();

                this.InitializeEditorValue();

                this.IntegrateEditorValue();
            }
        }

        private void InitializeEditorValue()
        {
            this._editorValue.AutoSize = (true);
            this._editorValue.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |
                                        AnchorStyles.Right);
            this._editorValue.BorderStyle = (BorderStyle.FixedSingle);
            this._editorValue.Margin = (new Padding(1));
            // Width is kept between 150 and 300 px and height at most 100 px, so long text wraps
            // inside the label instead of widening the row.
            this._editorValue.MinimumSize = (new System.Drawing.Size(150, 0));
            this._editorValue.MaximumSize = (new System.Drawing.Size(300, 100));
            this._editorValue.TextAlign = (ContentAlignment.TopRight);
            // as 004 EditorValue: Mono sizes a bordered AutoSize label rendered with GDI without its
            // border and then draws none of its text: off Windows it renders with GDI+.
            if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT)
                this._editorValue.UseCompatibleTextRendering = (true);
        }

        private void IntegrateEditorValue()
        {
            // InsertEditorValue re-centres the row using this label's height, which is why the
            // label is configured before it is inserted.
            this.InsertEditorValue(this._editorValue);
        }

        private void SetupLabelEditor()
        {
            ICommonLabelEditor self = this;

            // Value starts empty. This runs after the label exists, because the setter writes to
            // its Text.
            self.Value = (string.Empty);
        }

        #endregion
    }
}
