using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic.ObjectManagement.Managers;
using ESPlus.Advanced;

namespace Diagnostics
{
    /// <summary>
    /// 自定义信息处理的诊断查看器
    /// </summary>
    internal class CustomizeInfoViewer : IDiagnosticsViewer
    {
        /// <summary>
        /// Statistics are keyed by information type and added on that type's first commit.
        /// </summary>
        private ObjectManager<int, InfoHandleRecordStatistics> statisticsManager = new ObjectManager<int, InfoHandleRecordStatistics>();
        private int lastRecordID = 0;
        /// <summary>
        /// Records stay here from registration until commit, so what remains is uncommitted.
        /// </summary>
        private ObjectManager<int, InfoHandleRecord> recordManager = new ObjectManager<int, InfoHandleRecord>();

        #region IDiagnosticsViewer 成员
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int RegisterInfoRecord(int informationType, InformationStyle informationStyle)
        {
            // The increment is atomic, so concurrent registrations get distinct IDs starting at 1.
            int handleRecordID = Interlocked.Increment(ref this.lastRecordID);
            InfoHandleRecord record = new InfoHandleRecord(handleRecordID, informationType, informationStyle);
            this.recordManager.Add(handleRecordID, record);
            return handleRecordID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CommitCustomizeInfo(int handleRecordID, bool success)
        {
            // The ID must come from RegisterInfoRecord and be committed only once, because commit
            // removes the record.
            InfoHandleRecord record = this.recordManager.Get(handleRecordID);
            record.StopAndRecord();
            this.recordManager.Remove(handleRecordID);

            // The statistics entry takes the style of the first record committed for its type.
            if (!this.statisticsManager.Contains(record.InformationType))
            {
                this.statisticsManager.Add(record.InformationType, new InfoHandleRecordStatistics(record.InformationType, record.InformationStyle));
            }
            InfoHandleRecordStatistics statistics = this.statisticsManager.Get(record.InformationType);
            statistics.AppendRecord(record, success);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<InfoHandleRecord> GetUncommittedCustomizeInfos()
        {
            return this.recordManager.GetAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<InfoHandleRecordStatistics> GetCustomizeInfoStatistics()
        {
            return this.statisticsManager.GetAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ThreadPoolInfo GetThreadPoolInfo()
        {
            // A new ThreadPoolInfo is built on each call.
            ThreadPoolInfo info = new ThreadPoolInfo();
            return info;
        }
        #endregion
    }
}
