using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Management;

namespace SOLTADEX.Tools
{
    /// <summary>
    /// 音频设备的信息类
    /// </summary>
    public static class SoundDevice
    {
        /// <summary>
        /// Layout handed to the winmm capability calls; field order and sizes must stay as they
        /// are, because Marshal.SizeOf of this struct is sent as the buffer size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct WaveInCaps
        {
            public short wMid;
            public short wPid;
            public int vDriverVersion;
            /// <summary>
            /// The device name fills exactly 32 characters and ends at the first '\0' when shorter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] szPname;
            public uint dwFormats;
            public short wChannels;
            public short wReserved1;
        }

        #region API
        /// <summary>
        /// 返回声卡个数
        /// </summary>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        public static extern int waveInGetNumDevs();

        /// <summary>
        /// 返回声卡详细信息
        /// </summary>
        /// <param name="hwo"></param>
        /// <param name="lpCaps"></param>
        /// <param name="uSize"></param>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        public static extern int waveInGetDevCaps(int hwo, ref WaveInCaps lpCaps, int uSize);

        /// <summary>
        /// 获取音频输出设备数量
        /// </summary>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        private static extern int waveOutGetNumDevs();

        /// <summary>
        /// 返回音频输出设备的性能
        /// </summary>
        /// <param name="hwo"></param>
        /// <param name="lpCaps"></param>
        /// <param name="uSize"></param>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        public static extern int waveOutGetDevCaps(int hwo, ref WaveInCaps lpCaps, int uSize);
        #endregion

        /// <summary>
        /// 获取麦克风数量
        /// </summary>
        /// <returns></returns>
        public static int GetMicrophoneCount()
        {
            // Zero when no input device is present.
            int iCount = waveInGetNumDevs();
            return iCount;
        }

        /// <summary>
        /// 获取麦克风
        /// </summary>
        /// <returns></returns>
        public static List<MicrophoneInformation> GetMicrophones()
        {
            List<MicrophoneInformation> microphones = new List<MicrophoneInformation>();
            int iCount = waveInGetNumDevs(), i;
            WaveInCaps waveInCaps;

            // Device ids run from 0 to count minus one, and the same index is stored with each
            // entry.
            for (i = 0; i < iCount; i++)
            {
                waveInCaps = new WaveInCaps();
                waveInGetDevCaps(i, ref waveInCaps, Marshal.SizeOf(waveInCaps));
                // If no '\0' appears in the 32 characters, len stays 0 and the name comes out
                // empty.
                int len = 0, j = 0;
                for (; j < waveInCaps.szPname.Length; j++)                    
                    if (waveInCaps.szPname[j] == '\0') //剔除'\0'
                    {
                        len = j;
                        break;
                    }
                String productName = new String(waveInCaps.szPname, 0, len);
                microphones.Add(new MicrophoneInformation(i, productName, productName));
            }
            return microphones;
        }

        /// <summary>
        /// 获取扬声器的数量
        /// </summary>
        /// <returns></returns>
        public static int GetSpeakerCount()
        {
            return waveOutGetNumDevs();
        }

        /// <summary>
        /// 获取扬声器
        /// </summary>
        /// <returns></returns>
        public static List<SpeakerInformation> GetSpeakers()
        {
            List<SpeakerInformation> speakers = new List<SpeakerInformation>();
            int iCount = waveOutGetNumDevs(), i;
            WaveInCaps waveInCaps;

            for (i = 0; i < iCount; i++)
            {
                waveInCaps = new WaveInCaps();
                waveOutGetDevCaps(i, ref waveInCaps, Marshal.SizeOf(waveInCaps));
                int len = 0, j = 0;
                // Same trimming as for microphones: with no terminator the name is empty.
                for (; j < waveInCaps.szPname.Length; j++)
                    if (waveInCaps.szPname[j] == '\0') //剔除'\0'
                    {
                        len = j;
                        break;
                    }
                String productName = new String(waveInCaps.szPname, 0, len);
                speakers.Add(new SpeakerInformation(i, productName, productName));
            }
            return speakers;
        }

        /// <summary>
        /// 是否安装了声卡
        /// </summary>
        /// <returns></returns>
        public static bool IsSoundCardInstalled()
        {
            // Counts output devices only, so a machine with microphones but no speakers reports
            // false.
            return waveOutGetNumDevs() > 0;
        }
    }
}
