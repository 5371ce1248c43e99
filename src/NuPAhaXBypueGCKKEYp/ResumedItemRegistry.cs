using System;
using System.IO;
using System.Collections.Generic;

namespace NuPAhaXBypueGCKKEYp
{
    partial class ResumedItemRegistry : Ng11xE5yMUEenitIjOy.ResumableTransferBase
    {        
        /// <summary>
        /// 发送者到断点文件的映射
        /// </summary>
        private Dictionary<string, List<ESPlus.FileTransceiver.ResumedProjectItem>> dict4FromIDs2NamesInResume;

        /// <summary>
        /// 断点列表的互斥锁
        /// </summary>
        private object objMutexForResume;

        private object mutexExportResume;

        /// <summary>
        /// 服务端端中断文件最大保存时间。单位秒。
        /// </summary>
        public int TTL4ResumedFileItem
        {
            get { return this.ttl; }
            set { this.ttl = value; }
        }

        /// <summary>
        /// 断点时间。单位秒。
        /// </summary>
        private int ttl;

        public ResumedItemRegistry()
        {
            this.dict4FromIDs2NamesInResume = new Dictionary<string, List<ESPlus.FileTransceiver.ResumedProjectItem>>();
            this.objMutexForResume = new object();
            this.mutexExportResume = null;
            this.ttl = 300;
            // Every entry point below is a no-op while ttl is zero or negative: adds and removes
            // are ignored and lookups return null.
            InitializeInstance(this);
        }

        #region IResumedProjectManager Members

        /// <summary>
        /// 添加断点。
        /// </summary>
        /// <param name="resume"></param>
        public void AddResumedItem(ESPlus.FileTransceiver.ResumedProjectItem resume)
        {
            if (this.ttl <= 0)
            {
                return;
            }

            lock (this.objMutexForResume)
            {
                // The first interruption seen for a sender creates that sender's list.
                if (!this.dict4FromIDs2NamesInResume.ContainsKey(resume.SenderID))
                {
                    this.dict4FromIDs2NamesInResume.Add(resume.SenderID, new List<ESPlus.FileTransceiver.ResumedProjectItem>());
                }
                this.dict4FromIDs2NamesInResume[resume.SenderID].Add(resume);
                // Expiry only runs here, under the lock, so stale entries and their temp files
                // linger until the next add.
                this.RemoveExpiredItems();
            }
        }

        /// <summary>
        /// 移除商断点。
        /// </summary>
        /// <param name="resume"></param>
        /// <param name="deleteFile"></param>
        public void RemoveResumedItem(ESPlus.FileTransceiver.ResumedProjectItem resume, bool deleteFile)
        {
            if (this.ttl <= 0)
            {
                return;
            }

            lock (this.objMutexForResume)
            {
                if (!this.dict4FromIDs2NamesInResume.ContainsKey(resume.SenderID))
                {
                    return;
                }

                // The file is deleted before the entry is removed, so if Delete throws, the entry
                // stays registered.
                if (deleteFile && System.IO.File.Exists(resume.LocalTempFileSavePath))
                {
                    System.IO.File.Delete(resume.LocalTempFileSavePath);
                }

                // An emptied list stays in the map until an expiry pass rebuilds it.
                this.dict4FromIDs2NamesInResume[resume.SenderID].Remove(resume);
            }
        }

        /// <summary>
        /// 获取断点。
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public ESPlus.FileTransceiver.ResumedProjectItem FindResumedItem(ESPlus.FileTransceiver.TransferingProject project)
        {
            if (this.ttl <= 0)
            {
                return null;
            }

            lock (this.objMutexForResume)
            {
                if (!this.dict4FromIDs2NamesInResume.ContainsKey(project.SenderID))
                {
                    return null;
                }

                ESPlus.FileTransceiver.ResumedProjectItem latest = null;
                // Iterates a copy because entries whose temp file has vanished are removed from
                // the live list during the loop.
                foreach (ESPlus.FileTransceiver.ResumedProjectItem resumedItem in new List<ESPlus.FileTransceiver.ResumedProjectItem>(this.dict4FromIDs2NamesInResume[project.SenderID]))
                {
                    if (resumedItem.OriginPath != project.OriginPath
                        || resumedItem.OriginSize != project.TotalSize
                        || resumedItem.OriginLastUpdateTime != project.OriginLastUpdateTime)
                    {
                        continue;
                    }

                    // A project with no save path matches any saved entry; otherwise the paths
                    // must be equal.
                    if (project.LocalSavePath != null && project.LocalSavePath != resumedItem.LocalSavePath)
                    {
                        continue;
                    }

                    if (!System.IO.File.Exists(resumedItem.LocalTempFileSavePath))
                    {
                        this.dict4FromIDs2NamesInResume[project.SenderID].Remove(resumedItem);
                        continue;
                    }

                    // The newest interruption wins; on equal times the first match is kept.
                    if (latest == null || resumedItem.DisrupttedTime > latest.DisrupttedTime)
                    {
                        latest = resumedItem;
                    }
                }
                return latest;
            }
        }

        #endregion

        /// <summary>
        /// 清除断点循环 
        /// </summary>
        public void RemoveExpiredItems()
        {
            // Takes no lock itself; AddResumedItem calls it while holding objMutexForResume.
            try
            {
                int removedCount = 0;
                foreach (List<ESPlus.FileTransceiver.ResumedProjectItem> item in this.dict4FromIDs2NamesInResume.Values)
                {
                    foreach (ESPlus.FileTransceiver.ResumedProjectItem item1 in new List<ESPlus.FileTransceiver.ResumedProjectItem>(item))
                    {
                        TimeSpan span = DateTime.Now - item1.DisrupttedTime;

                        // With ttl 300, an entry cut off 299 seconds ago stays and one cut off 300
                        // seconds ago is removed.
                        if (span.TotalSeconds < this.ttl) continue;

                        removedCount++;
                        // The entry is dropped before its file is deleted, so a failed delete
                        // leaves the file on disk but no entry, and ends this pass.
                        item.Remove(item1);
                        if (System.IO.File.Exists(item1.LocalTempFileSavePath))
                        {
                            System.IO.File.Delete(item1.LocalTempFileSavePath);
                        }
                    }
                }
                // The map is rebuilt only when something expired, and the rebuild drops every
                // empty list, including ones emptied by RemoveResumedItem.
                if (removedCount > 0)
                {
                    Dictionary<string, List<ESPlus.FileTransceiver.ResumedProjectItem>> oldDict = this.dict4FromIDs2NamesInResume;

                    // A new map is filled instead of removing keys from the one being enumerated.
                    this.dict4FromIDs2NamesInResume = new Dictionary<string, List<ESPlus.FileTransceiver.ResumedProjectItem>>();

                    foreach (string senderID in oldDict.Keys)
                    {
                        if (oldDict[senderID].Count <= 0) continue;

                        this.dict4FromIDs2NamesInResume.Add(senderID, oldDict[senderID]);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
