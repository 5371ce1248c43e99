using System.Collections.Generic;
using System.Text;
using ESBasic;
using ESBasic.ObjectManagement.Managers;
namespace BlobAssembly
{
    //保存重组中的Blob信息，使用该数据结构的原因：
    //1. Blob是分段传送的，中间可能有丢包的情况；
    //2. 不是所有部分的段落都会到，比如呼叫多个人，有的人可能不在线。
    internal class BlobAssembler
    {
        //记录blobs: key-blob的组合ID, value-组合中需要的信息
        private ObjectManager<string, BlobAssembly2.BlobAssembler> blobs;

        //构造函数
        public BlobAssembler()
        {
            this.blobs = new ObjectManager<string, BlobAssembly2.BlobAssembler>();
        }

        //拼装Blob分段
        //返回null表示尚未拼装完整
        public SOLTADEX.Communication.Plus.Raid.DynamicGroup.Information AssembleBlob(string remoteIP, string groupID, SOLTADEX.Communication.Plus.Raid.DynamicGroup.BlobFragmentContract fragment)
        {
            // BlobID 1 at index 0 means the sender has restarted, so all its pending records are
            // dropped. This must run before the lookup below, or the record made for this fragment
            // would be removed too.
            if (fragment.BlobID == 1 && fragment.FragmentIndex == 0) //对方重新开始发送，清理旧的记录
            {
                this.RemoveUserBlobs(remoteIP);
            }

            // A single-fragment message is returned at once and no state is kept for it.
            if (fragment.FragmentIndex == 0 && fragment.IsLast) //只有一段
            {
                return new SOLTADEX.Communication.Plus.Raid.DynamicGroup.Information(remoteIP, groupID, fragment.InformationType, fragment.Fragment);
            }

            // The key joins remoteIP with BlobID, so equal BlobIDs from different peers stay
            // apart.
            string nodeID = this.GetNodeBlobID(remoteIP, fragment.BlobID);
            BlobAssembly2.BlobAssembler rcv = this.blobs.Get(nodeID);
            // The record is made on the first fragment seen for this key.
            if (null == rcv)
            {
                rcv = new BlobAssembly2.BlobAssembler(fragment.BlobID, remoteIP, groupID, fragment.InformationType);
                this.blobs.Add(nodeID, rcv);
            }

            SOLTADEX.Communication.Plus.Raid.DynamicGroup.Information resultInfo = rcv.AddFragment(fragment);
            // A finished record is removed. An unfinished one stays until it completes or the
            // sender restarts.
            if (null != resultInfo)
            {
                this.blobs.Remove(nodeID);
            }
            return resultInfo;
        }

        //清理所有与remoteIP相关联的记录。
        public void RemoveUserBlobs(string remoteIP)
        {
            this.blobs.RemoveByPredication(delegate(BlobAssembly2.BlobAssembler blob)
            {
                return blob.Title == remoteIP;
            });
        }

        //获取blob的组合ID
        private string GetNodeBlobID(string remoteIP, int blobID)
        {
            return string.Format(Resources3.StringTable.GetString(186740), remoteIP, blobID);
        }
    }
}
