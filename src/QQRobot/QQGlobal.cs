namespace QQRobot
{
    public static class QQGlobal
    {
        /// <summary>
        /// Const values are copied into calling code when it is compiled, so code that uses a
        /// changed constant must be rebuilt.
        /// </summary>
        public const int QQ_MAX_SEND_IM = 699;
        public const int QQ_MAX_PACKET_SIZE = 512;
        public const string QQ_CHARSET_DEFAULT = "UTF-8";
        public const int QQ_LENGTH_KEY = 16;

        public const int QQ_LENGTH_LOGIN_DATA = 416;

        public const char QQ_CLIENT_VERSION_2009_ZS = 'ᙅ';

        public const char QQ_CLIENT_VERSION_2009_P = 'ᙣ';

        public const char QQ_CLIENT_VERSION_2010_P = 'ḓ';

        public const char QQ_CLIENT_VERSION_2011_R = '⤵';

        public const char QQ_CLIENT_VERSION_2013_B1_5402 = '㈵';

        public const char QQ_CLIENT_VERSION_2013_SP2_8200 = '㐧';
        public const char QQ_CLIENT_VERSION_2013_SP4_8820 = '㐿';
        public const char QQ_CLIENT_VERSION_2014_52_10425 = '㔋';
        public const char QQ_CLIENT_VERSION_2014_54_11058 = '㔝';
        public const char QQ_CLIENT_VERSION_2014_55_11058 = '㔣';
        public const char QQ_CLIENT_VERSION_Intil_211_1369 = '㉝';
        public const char QQ_CLIENT_VERSION_TM2009_B33_1289 = 'ᩆ';

        /// <summary>
        /// Not const, so the active client version can be switched at run time. The static
        /// constructor starts it at QQ_CLIENT_VERSION_2014_54_11058.
        /// </summary>
        public static char QQ_CLIENT_VERSION;
        public static char QT_CLIENT_VERSION_Login;
        public static char QT_CLIENT_VERSION;
        public static char QT_CLIENT_VERSION_0A;
        public static char QQGuanJia_CLIENT_VERSION;  //电脑管家。


        public const int QQ_SEND_TIME_NOACK_PACKET = 4;

        public const byte QQ_HEADER_BASIC_FAMILY = 0x02;
        public const byte QQ_HEADER_P2P_FAMILY = 0x00;
        public const byte QQ_HEADER_03_FAMILY = 0x03;
        public const byte QQ_HEADER_04_FAMILY = 0x04;
        public const byte QQ_HEADER_05_FAMILY = 0x05;
        public const byte QT_HEADER_0A_FAMILY = 0x0A;

        /// <summary>
        /// Both tail markers have the same byte as QQ_HEADER_03_FAMILY, but each is a separate
        /// constant and changing one leaves the others as they are.
        /// </summary>
        public const byte QQ_TAIL_BASIC_FAMILY = 0x03;
        public const byte QQ_TAIL_05_FAMILY = 0x03;

        public const int QQGuanjia_LENGTH_BASIC_FAMILY_IN_HEADER = 7;
        public const int QT_LENGTH_BASIC_FAMILY_OUT_HEADER = 0;
        public const int QT_LENGTH_0A_FAMILY_OUT_HEADER = 0;
        public const int QT_LENGTH_BASIC_FAMILY_IN_HEADER = 7;
        public const int QQ_LENGTH_BASIC_FAMILY_IN_HEADER = 14;
        public const int QQ_LENGTH_BASIC_FAMILY_OUT_HEADER = 11;
        public const int QQ_LENGTH_BASIC_FAMILY_TAIL = 1;
        public const int QQ_LENGTH_FTP_FAMILY_HEADER = 46;
        public const int QQ_LENGTH_05_FAMILY_HEADER = 13;
        public const int QQ_LENGTH_05_FAMILY_TAIL = 1;
        public const int QQ_LENGTH_DISK_FAMILY_IN_HEADER = 82;
        public const int QQ_LENGTH_DISK_FAMILY_OUT_HEADER = 154;

        public const char QQ_SERVER_VERSION_0100 = 'Ā';
        public const char QQ_SERVER_VERSION_0200 = 'Ȁ';

        public const int QQ_ROLE_ADMIN = 0x01;
        public const int QQ_ROLE_STOCKHOLDER = 0x02;

        /// <summary>
        /// Each flag is a single bit and no two overlap, so they can be combined with OR and tested
        /// with AND.
        /// </summary>
        public const int QQ_FLAG_CAM = 128;//群视频
        public const int QQ_FLAG_BIND = 64;
        public const int QQ_FLAG_MOBILE = 32;
        public const int QQ_FLAG_MEMBER = 2;
        public const int QQ_FLAG_TM = 262144; //0x040000;

        /// <summary>
        /// Start and end cover the whole ushort range, 0 to 65535. The byte pair below covers 0 to
        /// 255.
        /// </summary>
        public const ushort QQ_POSITION_FRIEND_LIST_START = 0X0000;
        public const ushort QQ_POSITION_FRIEND_LIST_END = 0XFFFF;
        public const byte QQ_POSITION_ONLINE_LIST_START = 0X00;
        public const byte QQ_POSITION_ONLINE_LIST_END = 0XFF;
        public const ushort QQ_POSITION_USER_PROPERTY_START = 0X0000;
        public const ushort QQ_POSITION_USER_PROPERTY_END = 0XFFFF;

        public const int QQ_MAX_SMS_SENDER_NAME = 13;
        public const int QQ_MAX_SMS_MOBILE_LENGTH = 18;
        public const int QQ_MAX_SMS_LENGTH = 58;

        public const byte QQ_SMS_MODE_HAND_FREE = 0x20;
        public const byte QQ_SMS_MODE_NORMAL = 0x00;
        public const byte QQ_SMS_CONTENT_NORMAL = 0x00;
        public const byte QQ_SMS_CONTENT_LOVE_WORD = 0x01;
        public const byte QQ_SMS_CONTENT_PICTURE = 0x02;
        public const byte QQ_SMS_CONTENT_RING = 0x03;

        public const ushort QQ_LIVE_IM_TYPE_DISK = 1024;

        /// <summary>
        /// 0x40000000 is bit 30, the highest bit a positive int can hold.
        /// </summary>
        public const int QQ_FLAG_HAS_SIGNATURE = 0x40000000;
        public const int QQ_FLAG_HAS_CUSTOM_HEAD = 0x00100000;

        public const int QQ_CAM_SHOW_FAKE = 0x01;
        public const int QQ_CAM_DONT_SHOW_FAKE = 0x00;

        public const int QQ_MAX_GROUP_NAME = 16;
        public const int QQ_MAX_NAME_LENGTH = 250;


        public const int QQ_COUNT_DEFAULT_FACE = 96;

        public const int QQ_COUNT_GET_USER_INFO_FIELD = 0x0025;

        public const int QQ_COUNT_MODIFY_USER_INFO_FIELD = 0x0023;

        public const int QQ_COUNT_REMARK_FIELD = 7;

        public const int QQ_PORT_UDP = 8000;
        /// <summary>
        /// This is the same port as QQ_PORT_HTTP.
        /// </summary>
        public const int QQ_PORT_TCP = 443;
        public const int QQ_PORT_TCP_2 = 80;
        public const int QQ_PORT_HTTP = 443;

        public static long QQ_TIMEOUT_SEND;
        public const int QQ_MAX_RESEND = 3;

        /// <summary>
        /// This is ten times the 5000 that QQ_TIMEOUT_SEND is set to.
        /// </summary>
        public const long QQ_INTERVAL_KEEP_ALIVE = 50000;

        /// <summary>
        /// Runs once before any member of this class is first used. The fields it sets are not
        /// const, so other code can still change them afterwards.
        /// </summary>
        static QQGlobal()
        {
            QT_CLIENT_VERSION_Login = '倅';
            QT_CLIENT_VERSION_0A = 'и';
            QT_CLIENT_VERSION = 'и';
            QQGuanJia_CLIENT_VERSION = '倇';
            QQ_TIMEOUT_SEND = 5 * 1000;//5秒
            QQ_CLIENT_VERSION = QQ_CLIENT_VERSION_2014_54_11058;
        }
    }
}
