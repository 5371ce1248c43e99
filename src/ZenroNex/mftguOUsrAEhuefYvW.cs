// Stands in for the lost value the voice-chat panel (AudioMonitor.Forms.AudioMonitorPanel) reports
// to the chat window: the user accepted or refused the friend's request, or hung up.
namespace ZenroNex
{
    public enum mftguOUsrAEhuefYvW
    {
        Accept,
        Refuse,
        HangUp
    }
}
