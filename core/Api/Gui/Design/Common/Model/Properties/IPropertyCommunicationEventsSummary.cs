namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  /// <summary>
  /// All events of a device interaction: command and sequence start and end, single steps and
  /// errors.
  /// </summary>
  public interface IPropertyCommunicationEventsSummary : IPropertyCommunicationEventCommandStarted,
                                                         IPropertyCommunicationEventCommandFinished,
                                                         IPropertyCommunicationEventSequenceStarted,
                                                         IPropertyCommunicationEventSequenceFinished,
                                                         IPropertyCommunicationEventDataReceived,
                                                         IPropertyCommunicationEventErrorReceived
  {
  }
}
