using System;
using System.Collections.Generic;

namespace VeldeLia
{
    [Serializable]
    [ZenroNex.Data.Table(TableName = "HSRoom")]
    public class HSRoom
    {
        /// <summary>
        /// BinaryFormatter skips these lists and does not run the constructor, so after
        /// deserialization they are null until reassigned.
        /// </summary>
        [NonSerialized]
        public List<RoomTable> HSZhuoItems;

        [NonSerialized]
        public List<string> UserIDs;

        [ZenroNex.Data.Column(IsPrimary = true, Name = "HSRoomID")]
        public string HSRoomID { get; set; }

        [ZenroNex.Data.Column(IsPrimary = false, Name = "HSRoomIndex")]
        public int HSRoomIndex { get; set; }

        /// <summary>
        /// Seat count; the previous and next seat methods wrap around within 0 to PeopleCount-1.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "PeopleCount")]
        public byte PeopleCount { get; set; }

        [ZenroNex.Data.Column(IsPrimary = false, Name = "TotalCount")]
        public int TotalCount { get; set; }

        /// <summary>
        /// HSAddrType
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "HSAddrType")]
        public HSAddrType HSAddrType { get; set; }

        [ZenroNex.Data.Column(IsPrimary = false, Name = "HSRoomType")]
        public HSRoomType HSRoomType { get; set; }

        public HSRoom()
        {
            this.HSZhuoItems = new List<RoomTable>();
            this.UserIDs = new List<string>();
        }

        /// <summary>
        /// 进入房间的地址要求
        /// </summary>
        /// <returns></returns>
        public static string GetLimitAddrs(HSAddrType hsat)
        {
            // Provinces are joined with '-'. All and any unlisted value share the same empty
            // result.
            switch (hsat)
            {
                case HSAddrType.All:
            return "";
        case HSAddrType.DongBei:
            return "黑龙江-吉林-辽宁";
        case HSAddrType.HuaBei:
            return "北京-天津-河北-山西-内蒙古";
        case HSAddrType.Huadong:
            return "上海-浙江-江苏-安徽-江西-山东";
        case HSAddrType.HuaNan:
            return "福建-广东-广西";
        case HSAddrType.HuaZhong:
            return "湖北-湖南-河南";
        case HSAddrType.XiBei:
            return "陕西-甘肃-青海-宁夏-新疆";
        case HSAddrType.XiNan:
            return "重庆-四川-贵州-云南-西藏";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 进入房间的地址要求
        /// </summary>
        /// <returns></returns>
        public static string GetLimitName(HSAddrType hsat)
        {
            switch (hsat)
            {
                case HSAddrType.All:
                    return "未限制";
                case HSAddrType.DongBei:
                    return "东北";
                case HSAddrType.HuaBei:
                    return "华北";
                case HSAddrType.Huadong:
                    return "华东";
                case HSAddrType.HuaNan:
                    return "华南";
                case HSAddrType.HuaZhong:
                    return "华中";
                case HSAddrType.XiBei:
                    return "西北";
                case HSAddrType.XiNan:
                    return "西南";
                default:
                    return "未限制";
            }
        }

        /// <summary>
        /// 进入房间的级别要求
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public static string GetName(HSRoomType ht)
        {
            // HSBig800 and any unlisted value fall to the default label.
            switch (ht)
            {
                case HSRoomType.HS0_100:
                    return "青铜级";
                case HSRoomType.HS100_200:
                    return "白银级";
                case HSRoomType.HS200_300:
                    return "黄金级";
                case HSRoomType.HS300_500:
                    return "铂金级";
                case HSRoomType.HS500_800:
                    return "钻石级";
                default:
                    return "荣耀级";
            }
        }

        /// <summary>
        /// Previous seat with wraparound. For example, with PeopleCount 4, Index 0 gives 3 and
        /// Index 2 gives 1. Index must be in 0 to PeopleCount-1, because only one wrap is applied.
        /// </summary>
        public int GetSJIndex(int Index)
        {
            int nSJ = Index - 1;
            if (nSJ < 0)
            {
                nSJ += this.PeopleCount;
            }

            return nSJ;
        }

        /// <summary>
        /// Next seat with wraparound. For example, with PeopleCount 4, Index 3 gives 0 and Index 1
        /// gives 2.
        /// </summary>
        public int GetXJIndex(int Index)
        {
            int nXJ = Index + 1;
            if (nXJ >= this.PeopleCount)
            {
                nXJ = 0;
            }

            return nXJ;
        }

        /// <summary>
        /// 进入房间的金额要求(限制，最大值)
        /// </summary>
        /// <returns></returns>

        public int GetMaxMoney()
        {
            // Each tier's maximum equals the next tier's minimum (100, 200, 300, 500, 800).
            // Whether a boundary amount fits one tier or both depends on how callers compare.
            switch (this.HSRoomType)
            {
                case HSRoomType.HS0_100:
                    return 100;
                    case HSRoomType.HS100_200:
                    return 200;
                    case HSRoomType.HS200_300:
                    return 300;
                    case HSRoomType.HS300_500:
                    return 500;
                    case HSRoomType.HS500_800:
                    return 800;
                    case HSRoomType.HSBig800:
                    return int.MaxValue;
                    default:
                    return int.MaxValue;

            }

        }

        /// <summary>
        /// 进入房间的金额要求(限制，最小值)
        /// </summary>
        /// <returns></returns>

        public int GetMinMoney()
        {
            // HS0_100 starts at 1, not 0. Unlisted values get the same bounds as HSBig800.
            switch (this.HSRoomType)
            {
                case HSRoomType.HS0_100:
                    return 1;
                case HSRoomType.HS100_200:
                    return 100;
                case HSRoomType.HS200_300:
                    return 200;
                case HSRoomType.HS300_500:
                    return 300;
                case HSRoomType.HS500_800:
                    return 500;
                case HSRoomType.HSBig800:
                    return 800;
                default:
                    return 800;

            }


        }
    }
}
