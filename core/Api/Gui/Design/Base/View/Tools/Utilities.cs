/*
 * Estimates the size a container needs from its child controls by taking the largest child width
 * and the largest child height separately and then adding the container's padding.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Design.Base.View.Tools
{
   public sealed class Utilities
   {
      /// <summary>
      /// With recursive_ true, a child that has children counts with its own computed size (content
      /// plus its padding) instead of its Size. Child locations are ignored. Example: children of
      /// 100x20 and 50x40 with padding 3 on every side give 100x40 plus 6x6, which is 106x46. An
      /// empty container returns just its padding size.
      /// </summary>
      public static Size GetContainerSize(Control container_, bool recursive_ )
      {
         Size containerSize = new Size(0, 0);

         // First check dimension of contained child controls
         foreach (Control control in container_.Controls)
         {
            Size childContainerSize = new Size(0, 0);

            if (control.Controls.Count > 0)
            {
               if (recursive_)
               {
                  childContainerSize = GetContainerSize(control, recursive_);
               }
               else
               {
                  childContainerSize = control.Size;
               }
            }
            else
            {
               childContainerSize = control.Size;
            }

            if (childContainerSize.Height > containerSize.Height)
            {
               containerSize.Height = childContainerSize.Height;
            }
            if (childContainerSize.Width > containerSize.Width)
            {
               containerSize.Width = childContainerSize.Width;
            }
         }

         // Add padding dimensions of container object
         containerSize = Size.Add(containerSize, container_.Padding.Size);

         return containerSize;
      }
   }
}
