using VeldeLia.Models;

namespace VeldeLia
{
    public partial class GrabTaskPacket : ModelEntity<GrabTaskPacket>
    {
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
