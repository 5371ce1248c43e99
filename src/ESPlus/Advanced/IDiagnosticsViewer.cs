using System.Collections.Generic;

namespace ESPlus.Advanced
{
    /// <summary>
    /// 诊断查看器
    /// </summary>
    public interface IDiagnosticsViewer
    {
        /// <summary>
        /// 登记信息处理任务信息开始
        /// </summary>
        /// <param name="informationType">informationType</param>
        /// <param name="informationStyle">InformationStyle</param>
        /// <returns>handleRecordID</returns>
        int RegisterInfoRecord(int informationType, InformationStyle informationStyle);

        /// <summary>
        /// 登记信息处理任务信息完成
        /// </summary>
        /// <param name="handleRecordID"></param>
        /// <param name="success"></param>
        void CommitCustomizeInfo(int handleRecordID, bool success);

        /// <summary>
        /// 获得未提交的信息
        /// </summary>
        /// <returns></returns>
        List<InfoHandleRecord> GetUncommittedCustomizeInfos();

        /// <summary>
        /// 获得用户信息统计
        /// </summary>
        /// <returns></returns>
        List<InfoHandleRecordStatistics> GetCustomizeInfoStatistics();

        /// <summary>
        /// 获得线程池信息
        /// </summary>
        /// <returns></returns>
        ThreadPoolInfo GetThreadPoolInfo();
    }
}
