using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 修改子房间的请求
    /// </summary>
    public class ChangeSubRoomInfoReq : ModelEntity<ChangeSubRoomInfoReq>
    {
        public string SubRoomID { get; set; }

        public string Name { get; set; }
        public string Notice { get; set; }
        public string NickFormat { get; set; }//昵称格式

        public int VirtualPeopleNum { get; set; }//虚拟人数

        public bool IsOpenToVip { get; set; }//对非会员开放
        public bool IsVisitorNoSendPic { get; set; }//游客不能发图片 
        /// <summary>
        /// Lacks the Visitor prefix of SubRoom.IsVisitorNoSendText, so the two don't match by name.
        /// </summary>
        public bool IsNoSendText { get; set; }
        public bool IsNoSendToAdmin { get; set; }//游客禁止密聊管理员

        /// <summary>
        /// Has no field of the same name in SubRoom.
        /// </summary>
        public bool IsNoSendPic { get; set; }
        public string SubRoomPWD{get ;set ;}//子房间的密码
    }
}
