using System;

namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// Asks for the whole whiteboard work of one group.
    /// </summary>
    [Serializable]
    public class RequestWorkContract : SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream.BaseSerializeContract
    {
        public RequestWorkContract()
        {
        }

        public RequestWorkContract(string groupID)
        {
            this.GroupID = groupID;
        }

        public string GroupID { get; set; }
    }
}
