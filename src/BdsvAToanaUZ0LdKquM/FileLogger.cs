using System;
using System.Text;
using System.IO;
using DataCodec;
using ofDpHj0cPOBFALOvxbR;
using Runtime.Sessions;

namespace BdsvAToanaUZ0LdKquM
{
    /// <summary>
    /// 日志类
    /// </summary>
    class FileLogger
    {
        public SessionManager Record
        {
            get;private set;
        }

        public string FilePath { get; set; }

        private object locker;

        public bool Enabled;
        private bool hasCreateFileDir;
        public FileLogger(SessionManager parms)
        {
            this.locker = new object();
            this.Record = parms;
        }

        /// <summary>
        /// Runs its body only once per logger; later calls return at once and keep the same
        /// FilePath.
        /// </summary>
        public void PrepareLogFile()
        {
            /* 是否已经创建日志文件目录. 每次构造日志对象时候检查一次就好了, 减少IO */
            if (hasCreateFileDir)
            {
                return;
            }
            this.hasCreateFileDir = true;
            // The folder is "LogFiles" followed by the session's Uin, so each account gets its own
            // folder, resolved through MapServerPath.
            var logPath = BinaryHelpers.MapServerPath("LogFiles" + Record.GetSession().GetUin());
            // The date is taken only on the first write, so one logger keeps writing to that day's
            // file for as long as it lives.
            this.FilePath = Path.Combine(logPath, DateTime.Now.ToString("yyyy_MM_dd") + ".txt");
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }
        }

        public void AppendMessage(string logStr)
        {
            lock (locker)
            {
                if (!Enabled)
                {
                    return;
                }
                PrepareLogFile();
                // FileShare.Read lets other processes read the log while it is open but not write
                // to it.
                using (FileStream fs = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))  //避免其他进程占用,发生错误
                {
                    // OpenOrCreate starts at position 0, so without this seek each entry would
                    // overwrite the start of the file.
                    fs.Seek(0, SeekOrigin.End);   //定位到文件末尾

                    // Disposing the writer flushes it and also closes the FileStream;
                    // Encoding.Default is the system ANSI code page.
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        string tmp = (DateTime.Now.ToString() + "  " + logStr);
                        sw.WriteLine(tmp);
                    }
                }
            }
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="logStr"></param>
        /// <param name="prefix"></param>
        public void AppendMessageWithCode(string logStr, int prefix)
        {
            lock (locker)
            {
                if (!Enabled)
                {
                    return;
                }
                PrepareLogFile();
                using (FileStream fs = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))  //避免其他进程占用,发生错误
                {
                    fs.Seek(0, SeekOrigin.End);   //定位到文件末尾

                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + "  " + logStr);
                    }
                }
            }
        }

        /// <summary>
        /// 记录异常信息.但需要记录堆栈信息.
        /// </summary>
        /// <param name="e"></param>
        public void LogException(Exception e)
        {
            // Enabled is checked here before the lock is taken, unlike in AppendMessage.
            if (!Enabled)
            {
                return;
            }
            lock (locker)
            {
                PrepareLogFile();
                using (FileStream fs = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))  //避免其他进程占用,发生错误
                {
                    fs.Seek(0, SeekOrigin.End);   //定位到文件末尾

                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        string tmp = (DateTime.Now.ToString() + "  " + e.Message + "  " + e.StackTrace);
                        sw.WriteLine(tmp);
                        sw.WriteLine(GetCallStr());
                    }
                }
            }
        }

        private static string GetCallStr()
        {

            // Passing true captures file names and line numbers, which are null or 0 when no
            // symbols are present.
            System.Diagnostics.StackFrame[] sfs = new System.Diagnostics.StackTrace(true).GetFrames();  //创建stack实例
            string s = string.Empty;
            System.Diagnostics.StackFrame sf;
            for (int i = 0; i < sfs.Length; i++)
            {
                sf = sfs[i]; //得到第n个框架
                // No line break is added, so all frames, including this method and LogException,
                // end up on one line.
                s = s + string.Format("   In file:{0},Line:{1},Col:{2}.   Method:{3}", sf.GetFileName(), sf.GetFileLineNumber(), sf.GetFileColumnNumber(), sf.GetMethod().ToString());//输出调试信息.       
            }
            return s;
        }

        public void LogCommand(PacketHandler cmd)
        {
            if (cmd == null)
            {
                return;
            }
            if (!Enabled)
            {
                return; 
            }
            // AppendMessage checks Enabled again under the lock.
            AppendMessage(cmd.ToString());
        }

        public void LogCommandDetails(PacketHandler msg)
        {
            if (!Enabled)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }
            AppendMessage("   [SendMsg]  CommData = "+ msg.GetCommand().ToString());
        }

        public void LogCommandFailure(PacketHandler msg)
        {
            if (!Enabled)
            {
                return;
            }
            if (msg == null)
            {
                return;
            }
            AppendMessage("   [SendMsg]  CommData = "+ msg.GetCommand().ToString());
        }

    }
}
