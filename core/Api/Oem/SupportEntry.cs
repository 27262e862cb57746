/*
 * Splits one support text into label, text and link. Both constructors hand their arguments to
 * Init, which trims them. When no label is given, Init takes one from a leading "name: " prefix;
 * when no link is given, it takes one from a trailing ";target" on the last line. It then ends the
 * label with a colon. ToString joins the non-blank parts for display.
 */
namespace Taldetec.Api.Oem
{
    using System;
    using Taldetec.Api.Oem.Interfaces;

    public sealed class SupportEntry : ISupportEntry
    {
        public SupportEntry(string fullText_)
        {
            Init(null, fullText_, null);
        }
        public SupportEntry(string label_, string text_, string link_)
        {
            Init(label_, text_, link_);
        }

        private void Init(string label_, string text_, string link_)
        {
            // Null inputs become empty here, so later steps never see null.
            this.Label = (label_ ?? string.Empty).Trim();
            this.Text = (text_ ?? string.Empty).Trim();
            this.Link = (link_ ?? string.Empty).Trim();

            // When only a link is given, the link doubles as the text and may still be split
            // below.
            if (string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(this.Link))
            {
                this.Text = this.Link;
            }

            if (!string.IsNullOrEmpty(this.Text))
            {
                int pos;
                int posLn = this.Text.IndexOf(Environment.NewLine, StringComparison.Ordinal);
                // The label search is confined to text before the first line break, so a ": " on a
                // later line is not taken as a separator; text that starts with a line break
                // yields no label.
                string lbl = this.Text;
                if (posLn >= 0)
                {
                    lbl = string.Empty;
                    if (posLn > 0)
                    {
                        lbl = this.Text.Substring(0, posLn - 1);
                    }
                }

                pos = lbl.IndexOf(": ", StringComparison.Ordinal);
                // An explicit label wins, so the prefix is parsed only when no label was given.
                // Example: "Phone: 123" gives Label "Phone" and Text "123"; ": 123" leaves Label
                // empty but still drops the prefix.
                if (pos >= 0 && string.IsNullOrEmpty(this.Label))
                {
                    if(pos > 0)
                    {
                        this.Label = lbl.Substring(0, pos);
                    }

                    pos = this.Text.IndexOf(": ", StringComparison.Ordinal);
                    if((pos + 2) < this.Text.Length)
                    {
                        this.Text = this.Text.Substring(pos + 2);
                    }
                    else
                    {
                        this.Text = string.Empty;
                    }
                }


                // A given link is kept. Otherwise the part after the last ';' on the last line
                // becomes the link, and Text is cut before its last ';'. Example: "Web;target"
                // gives Text "Web" and Link "target".
                if(string.IsNullOrEmpty(this.Link))
                {
                    posLn = this.Text.LastIndexOf(Environment.NewLine, StringComparison.Ordinal);
                    string link = this.Text;
                    if (posLn >= 0)
                    {
                        link = this.Text.Substring(posLn + Environment.NewLine.Length);
                    }

                    pos = link.LastIndexOf(';');
                    if (pos >= 0)
                    {
                        if (pos > 0)
                        {
                            if (pos < link.Length)
                            {
                                this.Link = link.Substring(pos + 1);
                            }
                        }

                        pos = this.Text.LastIndexOf(';');
                        if (pos >= 0)
                        {
                            if (pos > 0)
                            {
                                this.Text = this.Text.Substring(0, pos);
                            }
                            else
                            {
                                this.Text = string.Empty;
                            }
                        }
                    }
                }
            }

            // The colon is added after parsing, so "Phone" becomes "Phone:" while an explicit
            // "Phone:" stays unchanged.
            if (!string.IsNullOrEmpty(this.Label)
                && !this.Label.EndsWith(":", StringComparison.Ordinal))
            {
                this.Label += ":";
            }

            // The final trim removes spaces left at the split points; "Web ;target" ends with Text
            // "Web".
            this.Label = (this.Label ?? string.Empty).Trim();
            this.Text = (this.Text ?? string.Empty).Trim();
            this.Link = (this.Link ?? string.Empty).Trim();
        }

        #region Public Properties
        public string Label
        {
            get;
            internal set;
        }

        public string Text
        {
            get;
            internal set;
        }

        public string Link
        {
            get;
            internal set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Example: Label "Phone:", Text "123" and an empty Link give 'Phone:' '123'; a link would
        /// be appended as (target).
        /// </summary>
        public override string ToString()
        {
            string retVal = string.Empty;
            if (!string.IsNullOrWhiteSpace(this.Label))
            {
                retVal = "'" + this.Label + "'";
            }
            if (!string.IsNullOrWhiteSpace(this.Text))
            {
                if (retVal.Length > 0)
                {
                    retVal += " ";
                }
                retVal += "'" + this.Text + "'";
            }
            if (!string.IsNullOrWhiteSpace(this.Link))
            {
                if (retVal.Length > 0)
                {
                    retVal += " ";
                }
                retVal += "(" + this.Link + ")";
            }

            return retVal;
        }
        #endregion
    }
}
