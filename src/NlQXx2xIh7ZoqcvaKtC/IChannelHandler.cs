// Stands in for the lost marker interface of the file-transfer front ends; no caller uses a
// member through it.
namespace NlQXx2xIh7ZoqcvaKtC
{
    internal interface IChannelHandler
    {
    }
}
