using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;
using System.Windows.Forms;

namespace VeldeLia
{
    /// <summary>
    /// 子房间，其实就是一个微麦
    /// </summary>
    public partial class SubRoom : ModelEntity<SubRoom>
    {     
        public string Name { get; set; }
        public string Notice { get; set; }
        public string NickFormat { get; set; }//昵称格式

        public int VirtualPeopleNum { get; set; }//虚拟人数

        public bool IsOpenToVip { get; set; }//对非会员开放
        public bool IsVisitorNoSendPic { get; set; }//游客不能发图片 
        public bool IsVisitorNoSendText { get; set; }
        public bool IsVisitorNoSendToMgr { get; set; }//禁止游客给管理员发信息

        /// <summary>
        /// Kept apart from Password, so the flag and the value must be set together.
        /// </summary>
        public bool IsNeedPassword { get; set; }
        public string Password{get ;set ;}

        /// <summary>
        /// These carry the same types that QueueSetting, TalkModeSet and Microphone send for one
        /// sub-room.
        /// </summary>
        public QueueSpeekState QSState { get; set; }
        public TalkMode TalkMode { get; set; }
        public QueueSpeekMicroState MicroState { get; set; }

    }
}
