/*
 * One support entry: a label, the display text and a link.
 */
namespace Taldetec.Api.Oem.Interfaces {
  public interface ISupportEntry {

    string Label { get; }
    string Text { get; }
    string Link { get; }
  }
}
