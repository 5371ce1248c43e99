// Stand-in for the ESBasic library: a logger that appends to a text file.
using System;
using System.IO;
using System.Text;

namespace ESBasic.Loggers
{
    /// <summary>
    /// Appends lines to the file at the path (a path naming a folder gets a file per day in it).
    /// A failure to write is dropped: logging never throws into the caller.
    /// </summary>
    public class FileAgileLogger : IAgileLogger, IDisposable
    {
        private readonly object locker = new object();
        private readonly string filePath;
        private StreamWriter writer;

        public FileAgileLogger(string filePath)
        {
            bool isFolder = Directory.Exists(filePath) || filePath.EndsWith(Path.DirectorySeparatorChar.ToString()) || filePath.EndsWith("/");
            this.filePath = isFolder ? Path.Combine(filePath, DateTime.Now.ToString("yyyy-MM-dd") + ".log") : filePath;
            this.MaxLength4ChangeFile = long.MaxValue;
        }

        /// <summary>When the file grows past this many bytes it is moved aside and a new file begun.</summary>
        public long MaxLength4ChangeFile { get; set; }

        public void Log(Exception ee, string location, ErrorLevel level)
        {
            this.Log(ee == null ? "" : ee.GetType().FullName, ee == null ? "" : ee.ToString(), location, level);
        }

        public void Log(string errorType, string msg, string location, ErrorLevel level)
        {
            this.LogWithTime(string.Format("[{0}] {1} at {2}: {3}", level, errorType, location, msg));
        }

        public void LogWithTime(string msg)
        {
            this.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg);
        }

        private void Write(string line)
        {
            lock (this.locker)
            {
                try
                {
                    this.WriteLocked(line);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }

        private void WriteLocked(string line)
        {
            if (this.writer == null)
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(this.filePath));
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                this.writer = new StreamWriter(new FileStream(this.filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8);
                this.writer.AutoFlush = true;
            }
            this.writer.WriteLine(line);
            if (this.writer.BaseStream.Length > this.MaxLength4ChangeFile)
            {
                this.writer.Dispose();
                this.writer = null;
                File.Move(this.filePath, this.filePath + "." + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            }
        }

        public void Dispose()
        {
            lock (this.locker)
            {
                if (this.writer != null)
                {
                    this.writer.Dispose();
                    this.writer = null;
                }
            }
        }
    }
}
