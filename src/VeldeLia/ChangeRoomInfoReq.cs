using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// 修改大房间信息的请求
    /// </summary>
    public class ChangeRoomInfoReq : ModelEntity<ChangeRoomInfoReq>
    {
        public string Name { get; set; }//大房间名
        /// <summary>
        /// Separate flags, so buyers and sellers can be shared independently.
        /// </summary>
        public bool IsShareBuyer { get; set; }
        public bool IsShareSeller { get; set; }
    }
}
