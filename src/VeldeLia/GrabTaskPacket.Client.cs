using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;
using System.Windows.Forms;

namespace VeldeLia
{
    public partial class GrabTaskPacket : ModelEntity<GrabTaskPacket>
    {
        public GrabTaskState State { get; set; }
        public string SelerID { get; set; }
        public string BuyerID { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// 返回应该关闭的窗口类型名称
        /// </summary>
        public string GetShouldCloseTypeName()
        {
            // The same states as GrabOtherTaskPacket, mapped to other names: GrabTask while
            // grabbing, CancelTask while abandoning.
            if (this.State == GrabTaskState.InGrableing)
            {
                return "GrabTask";
            }
            else if (this.State == GrabTaskState.Abandonning)
            {
                return "CancelTask";
            }

            // An empty string for a State outside both values.
            return "";
        }
    }
}
