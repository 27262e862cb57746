/*
 * Base table layout panel that fills its parent and lets callers place IControl items by column
 * and row. The constructor sets fill docking, double buffering and zero margin, and hooks
 * CreateOnInstance to HandleCreated. Add and Remove accept only items that are WinForms Controls,
 * and BackColor is held at transparent whatever value is assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Presentation.Controls.Interfaces;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Pattern.Presenter;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Controls
{   internal abstract class TableLayoutPanelBase : TableLayoutPanel, ITableLayoutPanelBase
    {   //--- constructor
        internal TableLayoutPanelBase()
        {   InitializeProperties();
            RegisterEventHandler();
        }

        //--- internal functions
        private void InitializeProperties()
        {   Dock = DockStyle.Fill;
            DoubleBuffered = true;
            Margin = Padding.Empty;
        }

        private void RegisterEventHandler()
        {   HandleCreated += CreateOnInstance;
        }

        //--- virtual functions
        protected virtual void CreateOnInstance(object sender_, EventArgs evArgs_) {/*override here*/}

        //--- properties
        public override Color BackColor
        {   get { return base.BackColor; }
            set
            {   value = Color.Transparent;
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Returns the panel's LayoutSettings, so callers can change column and row styles through
        /// the interface.
        /// </summary>
        TableLayoutSettings ITableLayoutPanelBase.Settings { get { return LayoutSettings; } }

        //--- interface functions
        void ITableLayoutPanelBase.Add(IControl item_, int column_, int row_)
        {   var cntrl = item_ as Control;

            // A null item, or an IControl that is not a Control, throws InvalidCastException
            // before the table changes.
            if (cntrl == null)
                throw new InvalidCastException("Das Steuerelement \"item\" kann nicht in den Typ \"Control\" umgewandelt werden.");

            Controls.Add(cntrl, column_, row_);
        }

        void ITableLayoutPanelBase.Remove(IControl item_)
        {   var cntrl = item_ as Control;

            if (cntrl == null)
                throw new InvalidCastException("Das Steuerelement \"item\" kann nicht in den Typ \"Control\" umgewandelt werden.");

            Controls.Remove(cntrl);
        }
    }
}
