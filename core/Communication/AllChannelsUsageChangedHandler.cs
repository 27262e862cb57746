/*
 * Declares the signature for handlers told whether any channel is in use.
 */
namespace Taldetec.Communication
{
    public delegate void AllChannelsUsageChangedHandler(object sender_, bool isAnyChannelInUse_);
}
