/*
 * Holds one set of fore, back and modified colours plus a font, and copies them onto WinForms
 * controls and tool strip items. The shared DefaultDesign is created on first read from the
 * OemSettings base colours and standard font, then reused by every later caller. The public
 * constructors build a design from explicit colours or from another design with a new font style,
 * and fall back to OemSettings.FontStandard when the requested font cannot be created. The ApplyTo
 * overloads push the stored values onto a target, and the recursive ones walk its child controls
 * or drop-down items.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Oem
{
	public sealed class OemDesign : IOemDesign
	{
		public Color ForeColor
		{
			get { return _foreColor; }
			private set { _foreColor = value; }
		}

		public Color BackColor
		{
			get { return _backColor; }
			private set { _backColor = value; }
		}

		public Color ModifiedColor
		{
			get { return _modifiedColor; }
			private set { _modifiedColor = value; }
		}

		public Font Font { get; private set; }

		private Color _foreColor;
		private Color _backColor;
		private Color _modifiedColor;

		private static OemDesign _defaultDesign;

		public static OemDesign DefaultDesign
		{
			// The instance is built on the first read only and the same object is returned from
			// then on.
			get { return _defaultDesign ?? (_defaultDesign = new OemDesign()); }
		}

		private OemDesign()
		{
			BackColor = OemSettings.FillColorBase;
			ForeColor = OemSettings.FillColorForeBase;
			ModifiedColor = OemSettings.ModifiedColor;
			Font = OemSettings.FontStandard;
		}

		/// <summary>
		/// ModifiedColor is not assigned here, so it keeps the default value of Color, which is
		/// Color.Empty.
		/// </summary>
		public OemDesign(Color foreColor_, Color backColor_)
		{
			ForeColor = foreColor_;
			BackColor = backColor_;
			Font = OemSettings.FontStandard;
		}

		public OemDesign(Color foreColor_, Color backColor_, Font font_, FontStyle fontStyle_)
		{
            try
            { 
                ForeColor = foreColor_;
                BackColor = backColor_;
			    // If creating the styled font throws, the catch block keeps the given colours and
			    // uses the standard OEM font instead.
			    Font = new Font(font_, fontStyle_);
			 }
             catch
             {
                ForeColor = foreColor_;
                BackColor = backColor_;
                Font = OemSettings.FontStandard;
			 }
        }

        public OemDesign(IOemDesign design_, FontStyle fontStyle_)
        {
            try
            {
                ForeColor = design_.ForeColor;
                BackColor = design_.BackColor;
                ModifiedColor = design_.ModifiedColor;
                // Copies all three colours from the source design and changes only the font style,
                // for example a bold variant of an existing design.
                Font = new Font(design_.Font, fontStyle_);
            }
            catch
            {
                ForeColor = design_.ForeColor;
                BackColor = design_.BackColor;
                Font = OemSettings.FontStandard;
            }
        }


        public OemDesign(Color foreColor_, Color backColor_, FontFamily fontFamily_, float fontSize_, FontStyle fontStyle_)
		{
            try
            { 
                ForeColor = foreColor_;
                BackColor = backColor_;
			    // If the family, size and style cannot be turned into a font, the catch block
			    // falls back to the standard OEM font.
			    Font = new Font(fontFamily_, fontSize_, fontStyle_);
            }
            catch
            {
                ForeColor = foreColor_;
                BackColor = backColor_;
                Font = OemSettings.FontStandard;
			}
        }


        public void ApplyTo(Control control_)
		{
			if (control_ != null)
			{
				control_.BackColor = BackColor;
				control_.ForeColor = ForeColor;
				control_.Font = Font; 
			}
		}

		/// <summary>
		/// Styles the parent before its children and descends depth first through every nested
		/// control.
		/// </summary>
		public void ApplyTo(Control control_, bool recursive_)
		{
			ApplyTo(control_);

			if (recursive_)
			{
				foreach (Control item in control_.Controls)
				{
					ApplyTo(item, true);
				}
			}
		}


		public void ApplyTo(ToolStripButton item_)
		{
			if (item_ != null)
			{
				// Tool strip items get a transparent background instead of BackColor, so the
				// strip's own background shows through.
				item_.BackColor = Color.Transparent;
				item_.ForeColor = ForeColor;
				item_.Font = Font;
			}
		}

		public void ApplyTo(ToolStripMenuItem item_)
		{
			if (item_ != null)
			{
				item_.BackColor = Color.Transparent;
				item_.ForeColor = ForeColor;
				item_.Font = Font;
			}
		}

		public void ApplyTo(ToolStripMenuItem item_, bool recursive_)
		{
			ApplyTo(item_);

			if (recursive_)
			{
				// Only menu items are visited recursively; separators and other item types in the
				// drop-down are left unstyled.
				foreach (ToolStripItem item in item_.DropDownItems)
				{
					ToolStripMenuItem menuItem = item as ToolStripMenuItem;
					if (menuItem != null)
					{
						ApplyTo(menuItem, true);
					}
				}
			}
		}

		public void ApplyTo(ToolStripSeparator item_)
		{
			if (item_ != null)
			{
				item_.BackColor = Color.Transparent;
				item_.ForeColor = ForeColor;
				item_.Font = Font;
			}
		}

	}
}
