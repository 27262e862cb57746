/*
 * Declares the signature for handlers that receive the sender and a list of CommunicationChannel
 * objects.
 */
namespace Taldetec.Communication
{
    using System.Collections.Generic;
    using Taldetec.Api.Common.Communication;

    public delegate void ChannelsUsageChangedHandler(object sender_, List<CommunicationChannel> channels_);
}
