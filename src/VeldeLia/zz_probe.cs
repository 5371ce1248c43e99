namespace VeldeLia {
public class TBGroup {} public class LastWordsRecord {} public class CheckProductVersionPacket {}
public class ChangePwdProtectContract {} public class OfflineFileResultNotifyContract {} public class RoomBroadcastPacket {}
public class UserStatusChangedContract {} public class GlobalConsts {} public class JionOrExitHSZhuoPacket {}
public interface IIPlatformEntity {} public interface IPlatformBase {}
}
namespace VeldeLia.Core { public class Comment4OfflineFile {} public class DefaultChatRecordPersister {} }
namespace ZenroNex { public enum UserStatus { OffLine, Online, Hide, Busy, Away, DontDisturb } public interface IUser {} public interface IUnit {} public interface IHeadImageGetter {} public enum GroupChangedType {} }
namespace ZenroNex.Caches { public class BaseGlobalUserCache<TUser,TGroup> {} }
namespace ZenroNex.Controls { public class ChatBox : System.Windows.Forms.Control {} public class ChatBoxContent {} public enum ChatBoxContextMenuMode {} public class GifBox : System.Windows.Forms.Control {} public class LinkClickingEventArgs {} public class JustHelper {} public class FileTransferingViewer : System.Windows.Forms.Control {} }
namespace ZenroNex.Controls.Combox { public class CheckBoxComboBox : System.Windows.Forms.Control {} public class CheckBoxComboBoxItem : System.Windows.Forms.Control {} }
namespace ZenroNex.Records { public class ChatMessageRecord {} public enum ChatRecordTimeScope {} public class ChatRecordPage {} }
