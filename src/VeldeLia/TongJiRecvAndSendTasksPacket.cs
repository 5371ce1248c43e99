using System;
using System.Collections.Generic;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 发送给服务器统计的任务结果
    /// </summary>
    public class TongJiRecvAndSendTasksPacket
    {
        /// <summary>
        /// True for buyer results, false for seller; one packet carries only one side.
        /// </summary>
        bool isBuyer;
        /// <summary>
        /// 买家还是卖家
        /// </summary>
        public bool IsBuyer
        {
            get { return isBuyer; }
            set { isBuyer = value; }
        }
      
        

        /// <summary>
        /// Nothing here checks that EndTime is not before StartTime.
        /// </summary>
        DateTime startTime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        
        

        DateTime endTime;
        /// <summary>
        ///结束时间
        /// </summary>
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
       
        

        string roomID;
        /// <summary>
        /// RoomID
        /// </summary>
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        TaskPlatform taskPlatform;
        /// <summary>
        /// 平台
        /// </summary>
        public TaskPlatform TaskPlatform
        {
            get { return taskPlatform; }
            set { taskPlatform = value; }
        }
        

        /// <summary>
        /// No initializer, so Results is null until assigned; readers must allow for null as well
        /// as an empty list.
        /// </summary>
        List<TongJiRSTP> results;
        /// <summary>
        /// 统计Data。
        /// </summary>
        public List<TongJiRSTP> Results
        {
            get { return results; }
            set { results = value; }
        }
    }
}
