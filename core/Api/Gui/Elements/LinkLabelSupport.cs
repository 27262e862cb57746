/*
 * Lays out a plain Label followed by a LinkLabel in a flow panel that grows and shrinks to fit
 * both. Label text is kept ending with a colon, and Text splits a "caption: link text" string at
 * the first ": " into the two controls and joins them back the same way. The link target is stored
 * as a trimmed string in the LinkLabel's Tag; while it is blank the link is never underlined,
 * otherwise the chosen LinkBehavior applies. Click and hover events are exposed by passing
 * handlers straight to the inner LinkLabel. A nested LinkLabel subclass shows the panel's
 * OverrideCursor over the whole link control.
 */
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements
{
    public sealed class LinkLabelSupport : System.Windows.Forms.FlowLayoutPanel
    {
        #region private fields

        /// <summary>
        /// Requested behavior; the inner LinkLabel may show NeverUnderline instead while no link
        /// target is set.
        /// </summary>
        System.Windows.Forms.LinkBehavior _linkBehavior = System.Windows.Forms.LinkBehavior.SystemDefault;

        #endregion

        #region public event handlers

        /// <summary>
        /// Handlers go straight onto the inner LinkLabel, so the sender they receive is the
        /// LinkLabel, not this panel.
        /// </summary>
        public event System.Windows.Forms.LinkLabelLinkClickedEventHandler LinkClicked
        {
            add { this.LinkLabel.LinkClicked += value; }
            remove { this.LinkLabel.LinkClicked -= value; }
        }
        public event System.EventHandler LinkMouseHover
        {
            add { this.LinkLabel.MouseHover += value; }
            remove { this.LinkLabel.MouseHover -= value; }
        }

        #endregion event handlers

        #region public properties

        public System.Windows.Forms.Label Label { get; private set; }
        /// <summary>
        /// Both getter and setter trim and add a trailing colon when missing, e.g. " Name " becomes
        /// "Name:"; empty or whitespace-only text stays empty without a colon, and null passes
        /// through the setter unchanged.
        /// </summary>
        public string LabelText
        {
            get
            {
                string text = this.Label.Text ?? string.Empty;
                text = text.Trim();

                if (!string.IsNullOrEmpty(text))
                {
                    if (!text.EndsWith(":", System.StringComparison.Ordinal))
                        text += ":";
                }
                return text;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Trim();

                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!value.EndsWith(":", System.StringComparison.Ordinal))
                            value += ":";
                    }
                }
                this.Label.Text = value;
                // The null guard is needed because the setter may store null; MeasureText then
                // sizes the label for empty text.
                this.Label.Size = System.Windows.Forms.TextRenderer.MeasureText(this.Label.Text ?? string.Empty, this.Label.Font);
            }
        }
        public System.Windows.Forms.LinkLabel LinkLabel { get; private set; }
        public System.Windows.Forms.Cursor OverrideCursor { get; set; }
        /// <summary>
        /// Stores the request and applies it only when a link target exists; with no target the
        /// LinkLabel stays NeverUnderline whatever is set here.
        /// </summary>
        public System.Windows.Forms.LinkBehavior LinkBehavior
        {
            get { return this._linkBehavior; }
            set
            {
                this._linkBehavior = value;

                if (string.IsNullOrWhiteSpace(this.LinkLabelLink))
                    this.LinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                else
                    this.LinkLabel.LinkBehavior = this._linkBehavior;
            }
        }
        /// <summary>
        /// Trimmed only; unlike LabelText no colon is added. The setter sets Size explicitly
        /// because the constructor turns the LinkLabel's AutoSize off.
        /// </summary>
        public string LinkLabelText
        {
            get
            {
                string text = this.LinkLabel.Text ?? string.Empty;
                text = text.Trim();

                return text;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Trim();
                }

                this.LinkLabel.Text = value;
                this.LinkLabel.Size = System.Windows.Forms.TextRenderer.MeasureText(this.LinkLabel.Text ?? string.Empty, this.LinkLabel.Font);
            }
        }
        /// <summary>
        /// The target lives in LinkLabel.Tag; a Tag that is null or not a string reads back as
        /// empty. Setting it reapplies the underline rule, so LinkBehavior and LinkLabelLink can be
        /// set in either order.
        /// </summary>
        public string LinkLabelLink
        {
            get
            {
                string link = this.LinkLabel.Tag as string;
                link = (link ?? string.Empty).Trim();

                return link;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Trim();
                }

                this.LinkLabel.Tag = value;
                if (string.IsNullOrEmpty(value) || this.LinkBehavior == System.Windows.Forms.LinkBehavior.NeverUnderline)
                    this.LinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                else
                    this.LinkLabel.LinkBehavior = this._linkBehavior;
            }
        }
        /// <summary>
        /// Write-only shortcut that gives the active, disabled, visited and normal states one
        /// color, so the link looks the same in every state.
        /// </summary>
        public System.Drawing.Color AllLinkColor
        {
            set
            {
                this.LinkColor = value;
                this.ActiveLinkColor = value;
                this.DisabledLinkColor = value;
                this.VisitedLinkColor = value;
            }
        }
        public System.Drawing.Color LinkColor
        {
            get { return this.LinkLabel.LinkColor; }
            set { this.LinkLabel.LinkColor = value; }
        }
        public System.Drawing.Color ActiveLinkColor
        {
            get { return this.LinkLabel.ActiveLinkColor; }
            set { this.LinkLabel.ActiveLinkColor = value; }
        }
        public System.Drawing.Color DisabledLinkColor
        {
            get { return this.LinkLabel.DisabledLinkColor; }
            set { this.LinkLabel.DisabledLinkColor = value; }
        }
        public System.Drawing.Color VisitedLinkColor
        {
            get { return this.LinkLabel.VisitedLinkColor; }
            set { this.LinkLabel.VisitedLinkColor = value; }
        }
        public bool ShowToolTip { get; set; }
        /// <summary>
        /// The getter joins the two parts with a space, e.g. "Name:" and "Home" give "Name: Home";
        /// an empty caption gives just "Home", and the setter parses that form back.
        /// </summary>
        public override string Text
        {
            get
            {
                string text = this.LabelText + " " + this.LinkLabelText;
                return text.Trim();
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.LabelText = string.Empty;
                    this.LinkLabelText = string.Empty;
                }
                else
                {
                    // Only the first ": " splits; "Name: Home" gives index 4, caption "Name"
                    // (stored as "Name:") and link "Home". "Name:Home" has no ": ", so it all
                    // becomes link text.
                    int index = value.IndexOf(": ", System.StringComparison.Ordinal);
                    if (index >= 0)
                    {
                        // ": Home" gives index 0 and so an empty caption.
                        if (index == 0)
                            this.LabelText = string.Empty;
                        else
                            this.LabelText = value.Substring(0, index).Trim();

                        // "Name: " has length index + 2, so the link text is emptied instead of
                        // taking a substring past the end.
                        if (value.Length > (index + 2))
                            this.LinkLabelText = value.Substring(index + 2).Trim();
                        else
                            this.LinkLabelText = string.Empty;
                    }
                    else
                    {
                        this.LabelText = string.Empty;
                        this.LinkLabelText = value.Trim();
                    }
                }
            }
        }

        #endregion

        #region public ctors


        /// <summary>
        /// The Label is added before the LinkLabel so the flow layout puts the caption first.
        /// UseMnemonic is off on both, so an ampersand shows literally instead of marking an access
        /// key.
        /// </summary>
        public LinkLabelSupport()
        {
            this.OverrideCursor = System.Windows.Forms.Cursors.Hand;
            this.ShowToolTip = true;

            // GrowAndShrink lets the panel follow the children's sizes as the texts change.
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            // Lable Control instance
            this.Label = new System.Windows.Forms.Label();
            this.Label.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.Label.Padding = new System.Windows.Forms.Padding(0);
            this.Label.AutoSize = true;
            this.Label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label.UseMnemonic = false;

            this.Controls.Add(this.Label);

            // LinkLabel Control instance
            this.LinkLabel = new MyLinkLabel(this);
            // With AutoSize off, the LinkLabel's size comes only from the measurement in the
            // LinkLabelText setter.
            this.LinkLabel.AutoSize = false;
            this.LinkLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LinkLabel.Padding = new System.Windows.Forms.Padding(0);
            this.LinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LinkLabel.UseMnemonic = false;
            this.Controls.Add(this.LinkLabel);
        }

        #endregion

        #region private nested classes declarations

        /// <summary>
        /// LinkLabel whose cursor follows the owning panel's OverrideCursor instead of only the
        /// link areas.
        /// </summary>
        sealed class MyLinkLabel : System.Windows.Forms.LinkLabel
        {
            #region private fields

            LinkLabelSupport _parent;

            #endregion
            #region public ctors

            /// <summary>
            /// Keeps the owner so its OverrideCursor is read anew on every enter and move; a
            /// changed cursor takes effect on the next mouse event.
            /// </summary>
            public MyLinkLabel(LinkLabelSupport parent_)
            {
                if (parent_ == null) throw new System.ArgumentNullException("parent_");
                this._parent = parent_;
            }

            #endregion

            protected override void OnMouseEnter(System.EventArgs evArgs_)
            {
                base.OnMouseEnter(evArgs_);
                // Applied after the base handler so the owner's cursor wins.
                this.OverrideCursor = this._parent.OverrideCursor;
            }
            protected override void OnMouseLeave(System.EventArgs evArgs_)
            {
                base.OnMouseLeave(evArgs_);
                // Clearing the override brings back the control's normal cursor once the mouse is
                // gone.
                this.OverrideCursor = null;
            }
            protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs evArgs_)
            {
                base.OnMouseMove(evArgs_);
                // base.OnMouseMove sets its own cursor by hit-testing the link text, so reapplying
                // afterwards keeps the owner's cursor over the whole control.
                this.OverrideCursor = this._parent.OverrideCursor;
            }
        }

        #endregion private nested classes declarations
    }

}
