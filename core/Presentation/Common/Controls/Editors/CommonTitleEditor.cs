/*
 * Builds a title row editor: the base caption becomes a bold underlined title and a second italic
 * label fills the value column. Passing true to the base fixes the status at DontCare and moves
 * any indent between the two labels. Setup runs in the constructor and again from
 * CreateOnInstance. The null check and the _labelEditorInitialized flag make the second run do
 * nothing, so fonts and texts are set only once.
 */
namespace Taldetec.Presentation.Common.Controls.Editors
{
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using Controls.Interfaces;
    using Interfaces;
    using Oem;
    using Oem.Interfaces;
    using Presentation.Controls.Editors;

    internal sealed class CommonTitleEditor : BaseLabelEditor, ICommonTitleEditor
    {
        #region Constructors

        public CommonTitleEditor()
            : this(OemDesign.AppDesign) { }

        public CommonTitleEditor(IOemDesign oemDesign_)
            : base(oemDesign_, true)
        {
            // This runs after the base constructor, so the grid and caption exist when the second
            // label is inserted.
            InitInstance();
        }

        #endregion

        #region Elements

        #region -> Properties

        private CommonLabel _editorValue;

        ICommonLabel ICommonTitleEditor.Title2
        {
            get { return (this._editorValue); }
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
            // Suspend and resume here wrap no changes; the labels are set up by the calls that
            // follow.
            this.SuspendLayout();
            this.ResumeLayout();

            this.SetupEditorValue();

            this.SetupLabelEditor();
        }

        protected override void CreateOnInstance(object sender_, System.EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            // Repeated here so setup has happened even if this event arrives first. Both calls
            // skip work that is already done.
            this.SetupEditorValue();

            this.SetupLabelEditor();
        }

        /// <summary>
        /// This method is reserved for implementation by subclasses.
        /// Subclasses should override this method to add anything that is
        /// needed ahead of the actual controls initialization.
        /// </summary>
        public override void PreCreateControls()
        {
            base.PreCreateControls();
        }

        /// <summary>
        /// This method is reserved for implementation by subclasses.
        /// Subclasses should override this method to add anything that is
        /// needed after the actual controls initialization.
        /// </summary>
        public override void PostCreateControls()
        {
            base.PostCreateControls();
        }

        private void SetupEditorValue()
        {
            if (this._editorValue == null)
            {
                this.CreateEditorValue();
                this.InitializeEditorValue();

                this.IntegrateEditorValue();
            }
        }

        private void CreateEditorValue()
        {
            this._editorValue = new CommonLabel();
        }

        private void InitializeEditorValue()
        {
            this._editorValue.SuspendLayout();

            this._editorValue.AutoSize = (true);
            // Anchored right but not left, so the title label sits against the right edge of the
            // value column instead of stretching across it.
            this._editorValue.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this._editorValue.BorderStyle = (BorderStyle.None);
            this._editorValue.Margin = (new Padding(0));
            // The minimum width keeps the value column at least 150 px wide even while the text is
            // empty.
            this._editorValue.MinimumSize = (new System.Drawing.Size(150, 0));
            this._editorValue.TextAlign = (ContentAlignment.TopLeft);

            this._editorValue.ResumeLayout();
        }

        private void IntegrateEditorValue()
        {
            // Inserting the label re-applies the base caption's defaults, including its
            // placeholder text. SetupLabelEditor therefore clears the title text afterwards.
            this.InsertEditorValue(this._editorValue);
        }

        private bool _labelEditorInitialized;

        private void SetupLabelEditor()
        {
            if (!(this._labelEditorInitialized))
            {
                ICommonTitleEditor self = this;

                self.Title.Text = (string.Empty);
                // new Font(font, style) replaces the style flags rather than adding to them, so
                // the caption ends up exactly bold and underlined.
                self.Title.Font = (new Font(self.Title.Font, (FontStyle.Bold | FontStyle.Underline)));

                // The current font is read before Text is cleared, so the italic font is built
                // from the label's own font.
                var font = self.Title2.Font;
                self.Title2.Text = (string.Empty);
                self.Title2.Font = (new Font(font, FontStyle.Italic));

                // The base setter ignores this for title editors. The status therefore stays at
                // its DontCare default, and the status image is never redrawn.
                self.Status = (EditorState.DontCare);

                // Setting the flag stops the second run from CreateOnInstance from clearing text
                // that callers have set since construction.
                this._labelEditorInitialized = (true);
            }
        }
        #endregion
    }
}
