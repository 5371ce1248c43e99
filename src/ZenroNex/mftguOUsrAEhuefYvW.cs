// Stands in for the lost value the voice-chat panel (AudioMonitor.Forms.AudioMonitorPanel) reports
// when its voice chat ends; no caller names a value of it.
namespace ZenroNex
{
    public enum mftguOUsrAEhuefYvW
    {
    }
}
