using System;

using PaintFramework.Application;



//放置在Helper中的契约类型，它包含过于宽泛的Assembly依赖，所以会导致其他程序集不能很好地被重用。
namespace SOLTADEX.Paint.Messages
{ 
    /// <summary>
    /// 该契约主要是在“加载已有小组”的场景中用来传输Work给对方。
    /// </summary>
    [Serializable]
    public class ResponseWorkContract : SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream.BaseSerializeContract
    {
        public ResponseWorkContract()
        {
        }

        public ResponseWorkContract(string groupID, Work work)
        {
            this.GroupID = groupID;
            this.Work = work;
        }

        public string GroupID { get; set; }
        /// <summary>
        /// 小组的当前进度
        /// </summary>
        public Work Work { get; set; }
     
    }
}
