using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;
using System.Windows.Forms;

namespace VeldeLia
{
    public partial class GrabOtherTaskPacket : ModelEntity<GrabOtherTaskPacket>
    {
        public GrabTaskState State { get; set; }
        public string SelerID { get; set; }
        public string BuyerID { get; set; }

        /// <summary>
        /// 返回应该关闭的窗口类型名称
        /// </summary>
        public string GetShouldCloseTypeName()
        {
            // Maps each state to a window type to close: SendTask while grabbing, ConfirmTask
            // while abandoning.
            if (this.State == GrabTaskState.InGrableing)
            {
                return "SendTask";
            }
            else if (this.State == GrabTaskState.Abandonning)
            {
                return "ConfirmTask";
            }

            // An empty string for any other State value, such as an out-of-range cast.
            return "";
        }
    }
}
