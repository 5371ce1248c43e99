// Stands in for the lost role interface of the UDP channel engine (ChannelBusyHandling2's
// ChannelBusyPolicy implements it; the server engine's second port is one); no caller uses a
// member through it.
namespace OZrlLAetPlHnRbQEf8S
{
    internal interface IChannelSender
    {
    }
}
