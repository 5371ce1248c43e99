using System;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;
using VeldeLia.Updater;

namespace UpdateClient
{
    class UpdateChecker
    {
        public delegate void UpdateCompletedHandler(object sender, bool busy, Response response);

        internal Response updateResponse;    
        /// <summary>
        /// 访问WEB获取最新号数据的客户端
        /// </summary>
        private WebClient lastVersionRequestClient;  
        /// <summary>
        /// 检查完成后要调用的回调
        /// </summary>
        private UpdateCompletedHandler updateCompleted;
        /// <summary>
        /// 下载的安装包保存路径
        /// </summary>
        private string fileName;
        /// <summary>
        /// 当前挂接的下载进度与完成回调
        /// </summary>
        private DownloadProgressChangedEventHandler progressHandler;
        private AsyncCompletedEventHandler completedHandler;

        public UpdateChecker()
        {
            updateResponse = new Response();
            lastVersionRequestClient = new WebClient();
        }
        
        /// <summary>
        /// 取消访问WEB获取版本数据
        /// </summary>
        public void CancelDownload()
        {
            if (lastVersionRequestClient != null)
                lastVersionRequestClient.CancelAsync();
        }

        public Response GetResponse()
        {
            return updateResponse;
        }

        public void SetResponse(Response value)
        {
            updateResponse = value;
        }

        public string GetFileName()
        {
            return fileName;
        }

        internal void SetFileName(string value)
        {
            fileName = value;
        }

        public static void ReportStatus(bool busy, object sender, object state, object data)
        {
        }

        /// <summary>
        /// 检查最新版本的异步操作
        /// </summary>
        /// <param name="url">获取最新版本信息XML文件的网址</param>
        /// <param name="callback">调用该异步操作的窗口事件</param>
        public void CheckForUpdate(string url, UpdateCompletedHandler callback)
        {
            updateCompleted = callback;
            Uri versionInfoUri = new Uri(url);
            lastVersionRequestClient.Encoding = Encoding.GetEncoding("GB2312");
            try
            {
                lastVersionRequestClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(DownloadComplete);
                lastVersionRequestClient.DownloadStringAsync(versionInfoUri);
            }
            catch (Exception na)
            {
                AsyncCompletedEventArgs ea = new AsyncCompletedEventArgs(na, true, null);
                DownloadComplete(lastVersionRequestClient, ea);
            }
        }

        /// <summary>
        /// 从网上下载XmlNode文件后执行的异步操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                bool busy = false;
                if (e.Error != null || lastVersionRequestClient.IsBusy)
                {
                    busy = true;
                    updateResponse.Reset();                    
                }
                else
                {
                    DownloadStringCompletedEventArgs ea = e as DownloadStringCompletedEventArgs;
                    if (ea != null)
                    {
                        try
                        {
                            ConvertStringToXmlNode(ea.Result);
                        }
                        catch
                        {
                            busy = true;
                        }
                    }
                }

                if (updateCompleted != null)
                {
                    updateCompleted(null, busy, updateResponse);

                    updateCompleted = null;
                }
            }
            catch
            {
            }
        }

        private void ConvertStringToXmlNode(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            try
            {
                string mformatedXml = Regex.Replace(xml, @"&#x?[0-9a-fA-F]+;", "");

                using (StringReader sreader = new StringReader(mformatedXml))
                {
                    doc.Load(sreader);
                    var newNode = doc.DocumentElement;
                    updateResponse.Parse(newNode);
                }
            }
            catch (XmlException)
            {
                //ignore invalid characters
            }
        }

        public static bool RunInstaller(object TextBox1, bool Start)
        {
            bool result;
            try
            {
                string m_ExecPath;
                string strCMD = (string)Registry.ClassesRoot.OpenSubKey(Resources3.StringTable.GetString(31992), false).GetValue(null, null);
                m_ExecPath = strCMD.Split('\"')[1];
                if (Start)
                {
                    Process pro = new Process();
                    pro.StartInfo.FileName = m_ExecPath;
                    pro.StartInfo.Arguments = (string)TextBox1;
                    pro.Start();
                }
                else
                {
                    Process.Start(m_ExecPath, (string)TextBox1);
                }
                result = true;
                return result;
            }
            catch (System.Exception)
            {
                result = TryStartProcess(TextBox1, Start);
                return result;
            }
        }

        public static bool TryStartProcess(object FileName, bool hide)
        {
            try
            {
                ProcessStartInfo startInfo;
                string arguments;
                if (hide)
                {
                    arguments = Resources3.StringTable.GetString(150234) + (string)FileName;
                }
                else
                {
                    arguments = (string)FileName;
                }
                startInfo = new ProcessStartInfo(Resources3.StringTable.GetString(150248), arguments);
                Process.Start(startInfo);
                return true;
            }
            catch{
             return false;
            }
        }

        public void DownloadUpdate(DownloadProgressChangedEventHandler OnProgress, AsyncCompletedEventHandler OnCompleted)
        {
            if (string.IsNullOrEmpty(updateResponse.PackageUrl))
            {
                return;
            }

            Uri msiUrl = new Uri(updateResponse.PackageUrl);

            if (updateResponse.PackageUrl.Contains(Resources3.StringTable.GetString(150276)))
            {
                RunInstaller(updateResponse.PackageUrl, true);
                Application.Exit();
                return;
            }

            string tempPath = Path.GetTempPath();
            string[] tempArr = msiUrl.Segments;
            if (tempArr.Length > 0)
            {
                fileName = Uri.UnescapeDataString(tempArr[tempArr.Length - 1]).TrimEnd('/');
            }

            if (string.IsNullOrEmpty(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                fileName = Resources3.StringTable.GetString(150320);
            }
            fileName = Path.Combine(tempPath, fileName);

            lastVersionRequestClient.DownloadProgressChanged -= progressHandler;
            lastVersionRequestClient.DownloadFileCompleted -= completedHandler;
            if (OnProgress != null)
            {
                progressHandler = new DownloadProgressChangedEventHandler(OnProgress.Invoke);
                lastVersionRequestClient.DownloadProgressChanged += progressHandler;
            }
            if (OnCompleted != null)
            {
                completedHandler = new AsyncCompletedEventHandler(OnCompleted.Invoke);
                lastVersionRequestClient.DownloadFileCompleted += completedHandler;
            }
            try
            {
                lastVersionRequestClient.DownloadFileAsync(msiUrl, fileName);
            }
            catch (Exception e )
            {
                if (OnCompleted != null)
                {
                    OnCompleted(lastVersionRequestClient, new AsyncCompletedEventArgs(e, true, null));
                }
            }
        }
    }
}
