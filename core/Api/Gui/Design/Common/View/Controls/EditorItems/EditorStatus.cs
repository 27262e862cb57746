/*
 * A small picture box that shows the state of an editor's value as one of four resource images,
 * chosen through Value. The images are loaded once per instance at construction. Once the control
 * has a parent, PostInitialize sizes it at 16 by 16, anchors it to widen with the parent, and
 * starts it in the Unknown state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems
{
    public sealed class EditorStatus : SimplePictureBox,IEditorStatus
    {
        #region - Var(s) -
        /// <summary>
        /// Starts as None, which the setter maps to no image.
        /// </summary>
        private EditorStateValues _statusValue = EditorStateValues.None;
        private Image _editorExpectedImage;
        private Image _editorUnexpectedImage;
        private Image _editorUnexpectedErrorImage;
        private Image _editorUnknownImage;

        #endregion

        #region - Property(s) -
        public EditorStateValues Value
        {
            get { return _statusValue; }

            set
            {
                _statusValue = value;

                // Image is assigned on every set, even when the state is unchanged. None, and any
                // value not listed, falls to the default branch and clears the image.
                switch (value)
                {
                    case EditorStateValues.Expected : Image = _editorExpectedImage;
                        break;
                    case EditorStateValues.Unexpected: Image = _editorUnexpectedImage;
                        break;
                    case EditorStateValues.UnexpectedError: Image = _editorUnexpectedErrorImage;
                        break;
                    case EditorStateValues.Unknown: Image = _editorUnknownImage;
                        break;

                    default : Image = null;
                        break;
                }

            }
        }

        #endregion

        #region Constructors

        public EditorStatus(IOemDesign oemDesign)
            : base(oemDesign)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // Each instance keeps its own references to the four images, so the setter swaps
            // between them without reloading.
            _editorExpectedImage = Resources.DataStateExpected;
            _editorUnexpectedImage = Resources.DataStateUnexpected;
            _editorUnexpectedErrorImage = Resources.DataStateUnexpectedError;
            _editorUnknownImage = Resources.DataStateUnknown;

            AutoSize = true;
            Padding = new Padding(1);
            Margin = new Padding(2);

            BorderStyle = BorderStyle.None;
        }

        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            // Size, anchoring and the initial state are applied only once the control has a
            // parent.
            if (Parent != null)
            {
                Size = new Size(16,16);
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
               
               // Goes through the property rather than the field, so the Unknown image is actually
               // shown.
               Value = EditorStateValues.Unknown;
            }
        }
        #endregion
    }
}
