using VeldeLia.Models;

namespace VeldeLia
{
    /// <summary>
    /// 修改大房间信息的请求
    /// </summary>
    public partial class ChangeRoomInfoReq : ModelEntity<ChangeRoomInfoReq>
    {
    }
}
