using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.ToolStripBase.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.View.Container.ToolStripBase
{
   /// <summary>
   /// Base tool strip of a device view: applies the design, initializes itself once it is placed
   /// and takes part in the view's create steps.
   /// </summary>
   public abstract class ToolStripBase : ToolStrip, IToolStripBase, IDesign
   {
      #region properties

      public IOemDesign Design { get; private set; }

      #endregion

      #region methods

      protected ToolStripBase( IOemDesign oemDesign_ )
      {
         if ( oemDesign_ == null )
         {
            throw new ArgumentNullException( "oemDesign_", "The design object must not be null!" );
         }
         this.Design = oemDesign_;

         this.Design.ApplyTo( this );
         this.ParentChanged += this.PostInitialize;
      }

      protected virtual void PostInitialize( object sender_, EventArgs evArgs_ )
      {
      }

      public virtual void PreCreateControls( object sender_, EventArgs evArgs_ )
      {
      }

      public virtual void PostCreateControls( object sender_, EventArgs evArgs_ )
      {
      }

      #endregion
   }
}
