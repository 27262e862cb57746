/*
 * Picture box base that requires a design, applies it once in the constructor, centers its image,
 * and gives derived classes a PostInitialize hook that runs whenever the control's parent changes.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase
{
   /// <summary>
   /// Base picture box that applies the design and initializes itself once it is placed.
   /// </summary>
   public abstract class PictureBoxBase : PictureBox, IPictureBoxBase, IDesign
   {
      #region properties

      public IOemDesign Design { get; private set; }

      #endregion

      #region methods

      protected PictureBoxBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         this.Design = oemDesign_;

         // The design is applied before SizeMode is set, so the image always ends up centered
         // whatever the design sets.
         this.Design.ApplyTo( this );
         this.SizeMode = PictureBoxSizeMode.CenterImage;
         // ParentChanged fires on every change of parent, including removal, so PostInitialize
         // overrides must tolerate running more than once.
         this.ParentChanged += this.PostInitialize;
      }

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
      }

      #endregion
   }
}
