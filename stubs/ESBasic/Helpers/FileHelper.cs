// Stand-in for the ESBasic library: file and folder helpers.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ESBasic.Helpers
{
    public static class FileHelper
    {
        public static string GetFileNameNoPath(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        public static ulong GetFileSize(string filePath)
        {
            return (ulong)new FileInfo(filePath).Length;
        }

        /// <summary>Total size of the files in the folder and all its subfolders.</summary>
        public static ulong GetDirectorySize(string dirPath)
        {
            ulong size = 0;
            foreach (string file in GetOffspringFiles(dirPath)) size += (ulong)new FileInfo(file).Length;
            return size;
        }

        /// <summary>Full paths of every file under the folder, subfolders included.</summary>
        public static List<string> GetOffspringFiles(string dirPath)
        {
            return new List<string>(Directory.GetFiles(dirPath, "*", SearchOption.AllDirectories));
        }

        public static byte[] ReadFileReturnBytes(string filePath)
        {
            return File.ReadAllBytes(filePath);
        }

        /// <summary>Writes the bytes to the file (replacing it), creating its folder if needed.</summary>
        public static void WriteBuffToFile(byte[] buff, string filePath)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllBytes(filePath, buff);
        }

        /// <summary>Reads from the stream's position until count bytes are in buff at offset or the file ends.</summary>
        public static void ReadFileData(FileStream fs, byte[] buff, int offset, int count)
        {
            while (count > 0)
            {
                int read = fs.Read(buff, offset, count);
                if (read <= 0) break;
                offset += read;
                count -= read;
            }
        }

        /// <summary>Asks the user for a file; the argument is a dialog filter ("text|pattern") or else a title. Null on cancel.</summary>
        public static string GetFileToOpen(string filterOrTitle)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (filterOrTitle != null && filterOrTitle.Contains("|")) dialog.Filter = filterOrTitle;
                else dialog.Title = filterOrTitle;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>Asks the user for a file of the given patterns (e.g. "*.jpg"), starting in iniDir when given. Null on cancel.</summary>
        public static string GetFileToOpen2(string title, string iniDir, params string[] extends)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                if (!string.IsNullOrEmpty(iniDir)) dialog.InitialDirectory = iniDir;
                if (extends != null && extends.Length > 0)
                {
                    string patterns = string.Join(";", extends);
                    dialog.Filter = title + " (" + patterns + ")|" + patterns;
                }
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
