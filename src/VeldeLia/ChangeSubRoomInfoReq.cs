using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 修改子房间的请求
    /// </summary>
    public partial class ChangeSubRoomInfoReq : ModelEntity<ChangeSubRoomInfoReq>
    {
        public bool IsVisitorNoSendPic { get; set; }//游客不能发图片 
    }
}
