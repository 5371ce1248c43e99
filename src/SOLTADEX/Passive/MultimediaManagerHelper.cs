using ESBasic.Helpers;
using System.Diagnostics;
using System.Threading;

namespace SOLTADEX.Passive
{
    public static class MultimediaManagerHelper
    {
        /// <summary>
        /// 阻塞并轮询指定时间（单位为秒），等待有可用设备。timeoutSpanInSecs小于等于0时一直等待。
        /// </summary>
        public static bool WaitUtilAvailable(IMultimediaManager manager, int timeoutSpanInSecs)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            // Returns true at once if already available; a timeout of zero or less waits forever.
            while (!manager.Available)
            {
                Thread.Sleep(100);//100ms检测一次
                // Checked after each sleep, so a 3 s timeout gives up after about 30 polls.
                if (timeoutSpanInSecs > 0 && watch.Elapsed.TotalSeconds >= timeoutSpanInSecs)
                {
                    watch.Stop();
                    return false;
                }
            }

            watch.Stop();
            return true;
        }
    }
}
