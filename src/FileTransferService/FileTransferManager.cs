using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ESPlus.FileTransceiver;
using ESBasic.ObjectManagement.Managers;
using ESBasic;
using ESBasic.Loggers;
using FileTransferSessions;
using JZU04GO5lP609rXbPTf;
using Ng11xE5yMUEenitIjOy;
using ResumedTransferHooks;
using FileTransferClient3;
using FileTransfer3;
using Resources3;

namespace FileTransferService
{
    /// <summary>
    /// Tracks each transfer by ProjectID across three maps: projects awaiting acceptance,
    /// registered projects, and their running tasks.
    /// </summary>
    class FileTransferManager : IFileTransferingEvents, IFileTransferSession
    {
        public static object ProtocolTag = StringTable.GetString(198218);
        #region IFileTransferingEvents 接口

        private IObjectManager<string, FolderTransferTask> transingManager;
        private IObjectManager<string, TransferingProject> transThatShouldWatingResumeManager;
        private IObjectManager<string, TransferingProject> transWatingResumManager;

        private ResumableTransferBase resumeStore;
        private IAgileLogger logger = new EmptyAgileLogger();
        /// <summary>
        /// 文件传输开始，通常触发后即显示传输进度条.
        /// </summary>
        public event CbGeneric<TransferingProject> FileResumedTransStarted;
        /// <summary>
        /// 断点续传或是发送对方重新请求
        /// </summary>
        private event CbGeneric<string> FileResumedRequest;
        /// <summary>
        /// 文件传输完成.
        /// </summary>
        public event CbGeneric<TransferingProject> FileTransCompleted;
        /// <summary>
        /// 文件传输中断.
        /// </summary>
        public event CbGeneric<TransferingProject, FileTransDisrupttedType> FileTransDisruptted;
        /// <summary>
        /// 发送文件时，当程序准备好被传输的资源后，触发此事件.
        /// </summary>
        public event CbGeneric<TransferingProject> FileTransStarted;
        /// <summary>
        /// 文件传输进度.
        /// </summary>
        public event CbFileSendedProgress FileTransProgress;

        /// <summary>
        /// A null store falls back to a new ResumedItemHandler, so resumeStore is never null.
        /// </summary>
        public void SetResumeStore(ResumableTransferBase store)
        {
            this.resumeStore = store ?? new ResumedItemHandler();
        }

        /// <summary>
        /// A null logger falls back to EmptyAgileLogger, so the tasks built later always get a
        /// logger.
        /// </summary>
        public void SetLogger(IAgileLogger value)
        {
            this.logger = value != null ? value : new EmptyAgileLogger();
        }

        /// <summary>
        /// This reads and writes the current resume store, so a later SetResumeStore changes which
        /// value is seen.
        /// </summary>
        public int TTL4ResumedFileItem
        {
            get { return this.resumeStore.TTL4ResumedFileItem; }
            set { this.resumeStore.TTL4ResumedFileItem = value; }
        }

        public void AddMessageListener(CbGeneric<string> handler)
        {
            this.FileResumedRequest += handler;
        }

        public void RemoveMessageListener(CbGeneric<string> handler)
        {
            this.FileResumedRequest -= handler;
        }

        public FileTransferManager()
        {
            this.transingManager = new ObjectManager<string, FolderTransferTask>();
            this.transThatShouldWatingResumeManager = new ObjectManager<string, TransferingProject>();
            this.transWatingResumManager = new ObjectManager<string, TransferingProject>();
            this.resumeStore = new ResumedItemHandler();
            // These empty handlers keep the public events from ever being null, so they are raised
            // below without a null check.
            this.FileResumedTransStarted += OnTransStarted;
            this.FileTransCompleted += OnTransCompleted;
            this.FileTransDisruptted += OnTransDisruptted;
            this.FileTransStarted += OnTransStarted;
            this.FileTransProgress += OnFileTransProgress;
        }

        private static void OnTransStarted(TransferingProject project)
        {
           
        }
        private static void OnTransCompleted(TransferingProject project)
        {
           
        }
        private static void OnTransDisruptted(TransferingProject project, FileTransDisrupttedType disrupttedType)
        {
           
        }

        private static void OnFileTransProgress(string projectID, ulong total, ulong transfered)
        {
           
        }

        public void AddReceivingProject(TransferingProject project)
        {
            this.transThatShouldWatingResumeManager.Add(project.ProjectID, project);
        }

        /// <summary>
        /// 拒绝接收
        /// </summary>
        /// <param name="fileKey"></param>
        public void RemoveReceivingProject(string fileKey)
        {
            TransferingProject item = this.transThatShouldWatingResumeManager.Get(fileKey);
            if (item == null)
            {
                return;
            }
            this.transThatShouldWatingResumeManager.Remove(fileKey);
            this.FileTransDisruptted(item, FileTransDisrupttedType.RejectAccepting);
        }

        public TransferingProject GetReceivingProject(string fileKey)
        {
            return this.transThatShouldWatingResumeManager.Get(fileKey);
        }

        public ResumedProjectItem GetResumedItem(TransferingProject project)
        {
            return this.resumeStore.FindResumedItem(project);
        }

        /// <summary>
        /// A project moves here from the awaiting-acceptance map to the registered map. Calling it
        /// twice for the same ID returns early, and the first task is kept.
        /// </summary>
        public void RegisterProject(TransferingProject project, ResumedProjectItem resumedItem)
        {
            this.transThatShouldWatingResumeManager.Remove(project.ProjectID);
            if (this.transWatingResumManager.Contains(project.ProjectID))
            {
                return;
            }
            this.transWatingResumManager.Add(project.ProjectID, project);
            FolderTransferTask trans;
            if (project.IsFolder)
            {
                FileTransferReceiver receiver;
                if (resumedItem != null)
                {
                    receiver = new FileTransferReceiver(this.logger, project.ProjectID, (string)ProtocolTag, resumedItem);
                }
                else
                {
                    receiver = new FileTransferReceiver(this.logger, project.ProjectID, project.LocalSavePath, project.TotalSize, (string)ProtocolTag);
                }
                receiver.AddFileTransCompletedListener(this.OnResumedRequest);
                trans = receiver;
            }
            else
            {
                if (resumedItem != null)
                {
                    trans = new FileTransferSender(this.logger, project.ProjectID, resumedItem);
                }
                else
                {
                    trans = new FileTransferSender(this.logger, project.ProjectID, project.LocalSavePath, project.TotalSize, (string)ProtocolTag);
                }
            }
            trans.FileTransCompleted += this.TransEnded;
            trans.FileTransDisruptted += this.OnTransTaskDisruptted;
            trans.FileTransProgress += this.OnTransTaskProgress;
            this.transingManager.Add(project.ProjectID, trans);
            // A resumed start drops the stored resume item and raises FileResumedTransStarted.
            // A fresh start raises FileTransStarted instead.
            if (resumedItem != null)
            {
                this.resumeStore.DropResumedItem(resumedItem, false);
                this.FileResumedTransStarted(project);
            }
            else
            {
                this.FileTransStarted(project);
            }
        }

        /// <summary>
        /// FileResumedRequest gets no default handler in the constructor, so it is null until a
        /// listener is added and must be checked.
        /// </summary>
        private void OnResumedRequest(string fileKey)
        {
            if (this.FileResumedRequest != null)
            {
                this.FileResumedRequest(fileKey);
            }
        }

        /// <summary>
        /// The project must be looked up before the maps are cleared, because FindProject reads the
        /// registered map.
        /// </summary>
        private void TransEnded(string projectID)
        {
            TransferingProject project = this.FindProject(projectID);
            this.transWatingResumManager.Remove(projectID);
            this.transingManager.Remove(projectID);
            this.FileTransCompleted(project);
        }

        /// <summary>
        /// The project and its task are read before removal, for the same reason as in TransEnded.
        /// </summary>
        private void OnTransTaskDisruptted(string projectID, FileTransDisrupttedType disrupttedType, string additional)
        {
            TransferingProject project = this.FindProject(projectID);
            project.SetRequireIfFolder(additional);
            FolderTransferTask trans = this.transingManager.Get(projectID);
            ResumedProjectItem resumedItem;
            // When IsRunning reports true, the task is treated as a FileTransferReceiver so that
            // the relative path, source size and received count go into the resume item.
            if (trans.IsRunning())
            {
                FileTransferReceiver receiver = (FileTransferReceiver)trans;
                resumedItem = new ResumedProjectItem(project.SenderID, project.OriginPath, project.TotalSize, project.OriginLastUpdateTime, trans.GetTempSavePath(), trans.GetSavePath(), trans.GetTransferredBytes(), receiver.GetRelativePath(), receiver.GetSourceFileSize(), receiver.GetReceivedCount());
            }
            else
            {
                resumedItem = new ResumedProjectItem(project.SenderID, project.OriginPath, project.TotalSize, project.OriginLastUpdateTime, trans.GetTempSavePath(), trans.GetSavePath(), trans.GetTransferredBytes());
            }
            this.resumeStore.StoreResumedItem(resumedItem);
            this.transWatingResumManager.Remove(projectID);
            this.transingManager.Remove(projectID);
            this.FileTransDisruptted(project, disrupttedType);
        }

        private void OnTransTaskProgress(string projectID, ulong total, ulong transfered)
        {
            this.FileTransProgress(projectID, total, transfered);
        }

        /// <summary>
        /// The registered map is checked first and the awaiting-acceptance map second. The result
        /// is null if neither map holds the ID.
        /// </summary>
        public TransferingProject FindProject(string projectID)
        {
            TransferingProject project = this.transWatingResumManager.Get(projectID);
            if (project == null)
            {
                project = this.transThatShouldWatingResumeManager.Get(projectID);
            }
            return project;
        }

        /// <summary>
        /// The result is null when no task is running for this ID, including for projects that have
        /// not yet been accepted.
        /// </summary>
        public FileTransferingProgress GetProgress(string projectID)
        {
            FolderTransferTask trans = this.transingManager.Get(projectID);
            if (trans == null)
            {
                return null;
            }
            else
            {
                return trans.GetProgress();
            }
        }

        /// <summary>
        /// The task is found by the package's own ProjectID. A package for an unknown or finished
        /// project is dropped without error.
        /// </summary>
        public void UpdatePackage(string projectID, FilePackage package)
        {
            FolderTransferTask trans = this.transingManager.Get(package.ProjectID);
            if (trans != null)
            {
                trans.ProcessPackage(package);
            }

        }

        /// <summary>
        /// There are three cases. A project still awaiting acceptance is dropped and the event is
        /// raised here. A running task is told it was disrupted, and the maps are not touched here.
        /// A registered project with no task is removed silently, with no event.
        /// </summary>
        public void DisruptProject(string projectID, FileTransDisrupttedType disrupttedType, string additional)
        {
            if (this.transThatShouldWatingResumeManager.Contains(projectID))//传输尚未开始
            {
                TransferingProject project = this.transThatShouldWatingResumeManager.Get(projectID);
                project.SetRequireIfFolder(additional);
                this.transThatShouldWatingResumeManager.Remove(projectID);//不允许其Resume
                this.FileTransDisruptted(project, disrupttedType);
                return;
            }
            FolderTransferTask trans = this.transingManager.Get(projectID);
            if (trans != null)
            {
                trans.NotifyDisrupted(disrupttedType, false, additional);
            }
            else if (this.transWatingResumManager.Contains(projectID))
            {
                this.transWatingResumManager.Remove(projectID);
            }
        }
        /// <summary>
        /// 自己下线时调用
        /// </summary>
        public void DisruptSelfOfflineProjects()
        {
            List<string> keyList = this.transingManager.GetKeyList();
            foreach (string key in keyList)
            {
                this.DisruptProject(key, FileTransDisrupttedType.SelfOffline, null);
            }
        }


        public void DisruptDestOfflineProjects(string peerID)
        {
            List<string> idList = this.GetProjectIdsBySender(peerID);
            foreach (string id in idList)
            {
                this.DisruptProject(id, FileTransDisrupttedType.DestOffline, null);
            }
        }
        /// <summary>
        /// 对方类型为ReliableP2PChannelClosed下线时调用
        /// </summary>
        public void DisruptP2PClosedProjects(string peerID)
        {
            List<string> idList = this.GetProjectIdsBySender(peerID);
            foreach (string id in idList)
            {
                this.DisruptProject(id, FileTransDisrupttedType.ReliableP2PChannelClosed, null);
            }
        }

        /// <summary>
        /// The result is null when no task is running for this ID.
        /// </summary>
        public string GetProjectPath(string projectID)
        {
            FolderTransferTask trans = this.transingManager.Get(projectID);
            if (trans == null)
            {
                return null;
            }
            else
            {
                return trans.GetParentFolderName();
            }
        }
        /// <summary>
        /// 获取与指定发送者有关的所有传输projectID
        /// </summary>
        /// <param name="peerID">null获得所有</param>
        /// <returns></returns>
        public List<string> GetProjectIdsBySender(string peerID)
        {
            if (peerID == null)
            {
                List<string> keylist = this.transingManager.GetKeyList();
                keylist.AddRange(this.transThatShouldWatingResumeManager.GetKeyList());
                return keylist;
            }
            else
            {
                List<string> ret = new List<string>();
                foreach (TransferingProject project in this.transWatingResumManager.GetAll())
                {
                    if (project.SenderID == peerID)
                    {
                        ret.Add(project.ProjectID);
                    }
                }
                foreach (TransferingProject project in this.transThatShouldWatingResumeManager.GetAll())
                {
                    if (project.SenderID == peerID)
                    {
                        ret.Add(project.ProjectID);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Each running task is disconnected, but the tasks stay in the maps.
        /// </summary>
        public void ResetFolderTasks()
        {
            foreach (FolderTransferTask trans in this.transingManager.GetAll())
            {
                trans.Disconnect();
            }
        }
        #endregion
    }
}
