using System.Security;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using App.Network;

namespace QQRobot
{
    /// <summary>
    /// Holds one ping outcome: its state, timing figures and target IP.
    /// </summary>
    public class PingResult
    {
        public PingState State;
        public int MaxTime;
        public int MinTime;
        public int AVCTime;
        public string IP;
    }
}
