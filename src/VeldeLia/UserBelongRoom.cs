using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    public partial class UserBelongRoom : ModelEntity<UserBelongRoom>
    {
        public string RoomID { get; set; }
        /// <summary>
        /// These three flags are false on a newly built record until set.
        /// </summary>
        public bool IsNoSpeek { get; set; }
        public bool IsNoSendText { get; set; }
        public bool IsNoSendPic { get; set; }

        public int Gender { get; set; }//性别
    }
}
