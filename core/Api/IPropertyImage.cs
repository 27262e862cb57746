using System.Drawing;

namespace Taldetec.Api
{
  /// <summary>
  /// Interface to represent a read-write property Image.
  /// </summary>
  // --------------------------------------------------------------
  public interface IPropertyImage
  {
    /// <summary>
    /// Gets or sets the instance image.
    /// </summary>
    Image Image { get; set; }
  }
}
