/*
 * Holds the shared layout for a row editor: a caption label, a value control supplied by a
 * subclass, and a 16×16 status image, all on one row of a five-column grid. The base constructor
 * builds the grid, the caption and the status image. A subclass then calls InsertEditorValue with
 * its own control. That call measures the heights, re-centres the row and puts the control in
 * column 3. A flag passed by the subclass marks a title editor. For a title editor, status changes
 * are ignored and the indent goes between the caption and the value instead of before the caption.
 */
namespace Taldetec.Presentation.Common.Controls.Editors
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using Controls.Interfaces;
    using Interfaces;
    using Oem;
    using Oem.Interfaces;
    using Presentation.Controls.Editors;

    internal abstract class BaseLabelEditor : EditorBase, IBaseLabelEditor
    {
        #region Fields

        private readonly IOemDesign _design;

        #endregion

        #region Constructors

        /// <summary>
        /// Throws ArgumentNullException when no design is given. The title flag is stored before
        /// InitInstance, because SetupLabelEditor and the IndentLevel setter read it during
        /// construction. The subclass's value control is added only after this constructor returns.
        /// </summary>
        protected BaseLabelEditor(IOemDesign oemDesign_, bool isTitleEditor_)
        {
            if (oemDesign_ == null)
            {
                throw (new ArgumentNullException
                    ("oemDesign_", "The design settings of the editor must not be null!"));
            }

            this._design = oemDesign_;
            this._titleEditor = isTitleEditor_;

            InitInstance();
        }

        #endregion

        #region Elements

        #region -> Properties

        /// <summary>
        /// Grid columns: 0 is the indent for normal editors, 1 the 250 px caption, 2 the indent for
        /// title editors, 3 the value (fills the rest), 4 the status image.
        /// </summary>
        private ContainerGrid _gridLayout;
        private CommonLabel _editorText;
        private Control _editorValue;
        private CommonPictureBox _editorStatus;

        ICommonLabel IBaseLabelEditor.Title
        {
            get { return (this._editorText); }
        }

        private EditorState _status = Presentation.Controls.Editors.EditorState.DontCare;

        EditorState IBaseLabelEditor.Status
        {
            get { return (this._status); }
            // Title editors ignore every assignment, so their status stays at its DontCare
            // default. For other editors, the image is redrawn immediately.
            set
            {
                if (!(this._titleEditor))
                {
                    this._status = value;

                    this.SetStatusImage();
                }
            }
        }

        Control IBaseLabelEditor.Value
        {
            get { return (this._editorValue); }
        }

        /// <summary>
        /// Needs _editorStatus to exist, which is why the status picture box is set up before
        /// SetupLabelEditor assigns the first status. EditorState.Unknown has no case of its own
        /// and, like any other unlisted state, gets the DataStateUnknown image.
        /// </summary>
        private void SetStatusImage()
        {
            this._editorStatus.SuspendLayout();
            switch (this._status)
            {
                case Presentation.Controls.Editors.EditorState.DontCare:
                {
                    this._editorStatus.Image = (null);
                    break;
                }
                case Presentation.Controls.Editors.EditorState.ExpectedValue:
                {
                    this._editorStatus.Image = (Common.Properties.Resources.DataStateExpected);
                    break;
                }
                case Presentation.Controls.Editors.EditorState.NotExpectedValue:
                {
                    this._editorStatus.Image = (Common.Properties.Resources.DataStateUnexpected);
                    break;
                }
                case Presentation.Controls.Editors.EditorState.Error:
                {
                    this._editorStatus.Image = (Common.Properties.Resources.DataStateUnexpectedError);
                    break;
                }
                default:
                {
                    this._editorStatus.Image = (Common.Properties.Resources.DataStateUnknown);
                    break;
                }
            }
            this._editorStatus.ResumeLayout();
        }

        private void SetStatusVisibility()
        {
            this._editorStatus.Visible = (this._status != EditorState.DontCare);
        }

        /// <summary>
        /// Eine maximale Einrückung ist
        /// 90, dies entspricht
        /// einer maximalen Einrückung von 9.
        /// Jeder Einrückung ist ein Faktor von
        /// 10 zugeordnet.
        /// </summary>
        private int _indentLevel;
        private readonly bool _titleEditor;

        int IBaseLabelEditor.IndentLevel
        {
            get { return (this._indentLevel); }
            // Values are clamped to 0..9: -3 becomes 0, 12 becomes 9, and 4 stays 4.
            set
            {
                var indentLevel = 0;

                if (value < 0)
                {
                    indentLevel = 0;
                }

                else if (value > 9)
                {
                    indentLevel = 9;
                }

                else
                {
                    indentLevel = value;
                }

                // Layout is recalculated only on a real change. Because the field starts at 0, the
                // IndentLevel = 0 assignment during construction leaves the column widths as
                // InitializeGridLayout set them.
                if (indentLevel != this._indentLevel)
                {
                    this._indentLevel = indentLevel;
                    // Title editors indent in column 2, between the caption and the value. Other
                    // editors indent in column 0, before the caption.
                    this.CalculateIndentColumnWidth(this._titleEditor ? 2 : 0);
                }
            }
        }

        private const float IndentFactor = 10f;

        private int _topMargin;

        #region -> Methods

        /// <summary>
        /// Width is level × 10 px; level 3 gives 30 px. Both indent columns are reset to zero
        /// first, so the indent is only ever in the chosen column.
        /// </summary>
        private void CalculateIndentColumnWidth(int coloumnIndex_)
        {
            var indentWidth = this._indentLevel * IndentFactor;
            this._gridLayout.SuspendLayout();

            try
            {
                this._gridLayout.LayoutSettings.ColumnStyles[0].Width = 0f;
                this._gridLayout.LayoutSettings.ColumnStyles[2].Width = 0f;
                this._gridLayout.LayoutSettings.ColumnStyles[coloumnIndex_].Width = indentWidth;
            }
            catch (ArgumentOutOfRangeException)
            {
                // If the grid has fewer column styles than the index needs, both indent columns
                // are left at zero and no indent is applied.
                this._gridLayout.LayoutSettings.ColumnStyles[0].Width = 0f;
                this._gridLayout.LayoutSettings.ColumnStyles[2].Width = 0f;
            }

            this._gridLayout.ResumeLayout();
        }

        #endregion

        #endregion

        #endregion

        #region GUI 

        private void InitInstance()
        {
            this.InitializeProperties();
        }

        /// <summary>
        /// Order matters: the grid must exist before the caption and status image are added to it,
        /// and the status image must exist before SetupLabelEditor sets a status that redraws it.
        /// </summary>
        private void InitializeProperties()
        {
            this.SuspendLayout();
            _design.SetTo(this);
            this.ResumeLayout();

            this.SetupGridLayout();
            this.SetupEditorText();
            this.SetupEditorStatus();

            this.SetupLabelEditor();
        }

        private void SetupLabelEditor()
        {
            IBaseLabelEditor self = this;

            self.IndentLevel = (0);

            if (!(this._titleEditor))
            {
                // Normal editors start as Unknown, which shows the unknown-state image. Title
                // editors skip this because their status is fixed.
                self.Status = (EditorState.Unknown);
            }
        }

        private void SetupGridLayout()
        {
            if (this._gridLayout == null)
            {
                this.CreateGridLayout();
                this.InitializeGridLayout();

                this.IntegrateGridLayout();
            }
        }

        private void CreateGridLayout()
        {
            this._gridLayout = new ContainerGrid();
        }

        private void InitializeGridLayout()
        {
            if (this._gridLayout == null)
            {
                this.CreateGridLayout();
            }

            // The column count is set on both the control and its LayoutSettings to match the five
            // column styles added below.
            this._gridLayout.ColumnCount = (5);
            this._gridLayout.LayoutSettings.ColumnCount = (5);

            // Existing styles are cleared so that the indices used by CalculateIndentColumnWidth
            // (0 and 2) always point at the two indent columns.
            this._gridLayout.LayoutSettings.ColumnStyles.Clear();
            this._gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            this._gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250f));
            this._gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            this._gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this._gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        }

        private void IntegrateGridLayout()
        {
            if (this._gridLayout == null)
            {
                this.InitializeGridLayout();
            }

            this.Controls.Add(this._gridLayout);
        }

        private void SetupEditorText()
        {
            if (this._editorText == null)
            {
                this.CreateEditorText();
                this.InitializeEditorText();

                this.IntegrateEditorText();
            }
        }

        private void CreateEditorText()
        {
            this._editorText = new CommonLabel();
        }

        private void InitializeEditorText()
        {
            if (this._editorText == null)
            {
                this.CreateEditorText();
            }

            this._editorText.AutoSize = (true);
            this._editorText.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // _topMargin is 0 until a value control is inserted. InitializeEditorValue then runs
            // this method again to apply the centring margin.
            this._editorText.Margin = (new Padding(0, this._topMargin, 0, 0));
            // This placeholder is applied again on every InsertEditorValue call, replacing any
            // caption text set before it. Callers therefore set the caption after inserting the
            // value.
            this._editorText.Text = ("Beschreibung");
            this._editorText.TextAlign = (ContentAlignment.TopLeft);
        }

        private void IntegrateEditorText()
        {
            if (this._editorText == null)
            {
                this.InitializeEditorText();
            }

            this._gridLayout.Controls.Add(this._editorText, 1, 0);
        }

        /// <summary>
        /// A null control is ignored. A previous value control is removed from the grid and
        /// disposed, so the editor owns each inserted control. The new control always goes to
        /// column 3, row 0.
        /// </summary>
        protected void InsertEditorValue(Control valueItem_)
        {
            if (valueItem_ != null)
            {
                if (this._editorValue != null)
                {
                    this._gridLayout.Controls.Remove(this._editorValue);
                    this._editorValue.Dispose();
                    this._editorValue = (null);
                }

                this._editorValue = valueItem_;

                this.InitializeEditorValue();

                this.IntegrateEditorValue();
            }
        }

        private void InitializeEditorValue()
        {
            // This centres the shorter element vertically. Example: value 24 px and text 13 px
            // give diff 11, so title and status get a top margin of 5. Example: value 13 px and
            // text 23 px give diff -10, so -5 is added to the value's top margin. With equal
            // heights the previous _topMargin is kept.
            // Mono has stretched the title to its grid's first, unsized row (100 px): off Windows its own height counts.
            var textHeight = Environment.OSVersion.Platform != PlatformID.Win32NT ? this._editorText.PreferredSize.Height : this._editorText.Height;
            var diffHeight = this._editorValue.Height - textHeight;

            if (diffHeight > 0)
            {
                this._topMargin = diffHeight / 2;
            }

            else if (diffHeight < 0)
            {
                this._topMargin = 0;
                // Integer division truncates toward zero, so a difference of -11 gives -5.
                diffHeight = diffHeight / 2;
                this._editorValue.Margin = (new Padding(this._editorValue.Margin.Left, this._editorValue.Margin.Top + diffHeight,
                                                        this._editorValue.Margin.Right, this._editorValue.Margin.Bottom));
            }

            // Re-running both initializers applies the new _topMargin to the caption and the
            // status image. It also resets their other properties to the defaults set there.
            this.InitializeEditorText();

            this.InitializeEditorStatus();
        }

        private void IntegrateEditorValue()
        {
            this._gridLayout.Controls.Add(this._editorValue, 3, 0);
        }

        private void SetupEditorStatus()
        {
            if (this._editorStatus == null)
            {
                this.CreateEditorStatus();
                this.InitializeEditorStatus();

                this.IntegrateEditorStatus();
            }
        }

        private void CreateEditorStatus()
        {
            this._editorStatus = new CommonPictureBox();
        }

        private void InitializeEditorStatus()
        {
            if (this._editorStatus == null)
            {
                this.CreateEditorStatus();
            }

            // The top margin follows _topMargin, so the status image lines up with the caption
            // rather than with the top of the row.
            this._editorStatus.Margin = (new Padding(1, this._topMargin, 0, 0));
            this._editorStatus.Padding = (new Padding(0));
            this._editorStatus.Size = (new Size(16, 16));
            this._editorStatus.SizeMode = (PictureBoxSizeMode.Normal);
            this._editorStatus.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
        }

        private void IntegrateEditorStatus()
        {
            if (this._editorStatus == null)
            {
                this.InitializeEditorStatus();
            }

            // Column 4 is AutoSize, so it takes the width of the 16 px image plus its 1 px left
            // margin.
            this._gridLayout.Controls.Add(this._editorStatus, 4, 0);
        }

        #endregion

        /// <summary>
        /// This method is reserved for implementation by subclasses.
        /// Subclasses should override this method to add anything that is
        /// needed ahead of the actual controls initialization.
        /// </summary>
        public virtual void PreCreateControls()
        {
        }

        /// <summary>
        /// This method is reserved for implementation by subclasses.
        /// Subclasses should override this method to add anything that is
        /// needed after the actual controls initialization.
        /// </summary>
        public virtual void PostCreateControls()
        {
        }
    }
}
