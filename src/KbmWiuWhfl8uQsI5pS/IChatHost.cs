// Stands in for the lost marker interface of the one-to-one chat window (ChatClient4.ChatForm);
// nothing calls through it, so it has no members.
namespace KbmWiuWhfl8uQsI5pS
{
    internal interface IChatHost
    {
    }
}
