using System;

namespace VeldeLia
{
	/// <summary>
	/// 评分包
	/// </summary>
	[Serializable]
    public class ScorePacket
    {
        /// <summary>
        /// 打分者的ID
        /// </summary>
        public string SelerID { get; set; }  
        
        /// <summary>
        /// 任务ID。
        /// </summary>
        public long TaskID { get; set; }     
        
        /// <summary>
        /// 被打分者
        /// </summary>
        public string BuyerID { get; set; }

        /// <summary>
        /// Serializable type: renaming any property changes its stored field name and breaks
        /// deserialization.
        /// </summary>
        public ScoreType ScoreType { get; set; }
		
	}
}
