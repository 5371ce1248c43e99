using System;
using System.Collections.Generic;
namespace VeldeLia
{
    /// <summary>
    /// 斗地主房间信息
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "DDZRoom")]
    public class DDZRoom
    {
        /// <summary>
        /// NonSerialized keeps these lists out of binary serialization. BinaryFormatter does not
        /// run the constructor, so a deserialized room has them null until they are recreated.
        /// </summary>
        [NonSerialized]
        public List<DDZZhuoItem> DDZZhuoItems;

        [NonSerialized]
        public List<string> UserIDs;

        public DDZRoom()
        {
            // A new room starts with empty lists, so items can be added without null checks.
            DDZZhuoItems = new List<DDZZhuoItem>();
            UserIDs = new List<string>();
        }

        private string _DDZRoomID;
        [ZenroNex.Data.Column(IsPrimary = true, Name = "DDZRoomID")]
        public string DDZRoomID
        {
            get { return _DDZRoomID; }
            set { _DDZRoomID = value; }
        }
        private int _DDZRoomIndex;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "DDZRoomIndex")]
        public int DDZRoomIndex
        {
            get { return _DDZRoomIndex; }
            set { _DDZRoomIndex = value; }
        }

        private int _PeopleCount;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "PeopleCount")]
        public int PeopleCount
        {
            get { return _PeopleCount; }
            set { _PeopleCount = value; }
        }

        private int _TotalCount;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TotalCount")]
        public int TotalCount
        {
            get { return _TotalCount; }
            set { _TotalCount = value; }
        }

        private DDZRoomType _DDZRoomType;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "DDZRoomType")]
        public DDZRoomType DDZRoomType
        {
            get { return _DDZRoomType; }
            set { _DDZRoomType = value; }
        }

        public static string GetName(DDZRoomType ht)
        {
            // Keep these labels in step with GetMinMoney. DDZ20 reads "20分/局" and has a minimum of
            // 20, and unlisted types fall to the 200 label.
            switch (ht)
            {
                case DDZRoomType.DDZ10:
                    return "10分/局";
                case DDZRoomType.DDZ20:
                    return "20分/局";
                case DDZRoomType.DDZ100:
                    return "100分/局";
                case DDZRoomType.DDZ200:
                    return "200分/局";
                default:
                    return "200分/局";
            }
        }

        /// <summary>
        /// 获取上家的Index
        /// </summary>
        public int GetSJIndex(int Index)
        {
            int indexer = 0;
            if (Index - 1 < 0)
            {
                indexer = this.PeopleCount - 1;
            }
            else
            { 
                indexer = Index - 1;
            }
            return indexer;
        }

        /// <summary>
        /// 获取下家的Index
        /// </summary>
        public int GetXJIndex(int Index)
        {
            int indexer = 0;
            // Wraps after the last seat. With PeopleCount 3, seat 0 gives 1, 1 gives 2, and 2
            // gives 0. Any Index past the last seat also gives 0.
            if (Index >= this.PeopleCount - 1)
            {
                indexer = 0;
            }
            else
            { 
                indexer = Index + 1; ;
            }
            return indexer;
        }
        /// <summary>
        /// 获取最小投注金额
        /// </summary>
        public int GetMinMoney()
        {
            // Unlisted room types fall back to 200, matching GetName's default label.
            switch (this.DDZRoomType)
            { 
                case DDZRoomType.DDZ10:
                    return 10;
                case DDZRoomType.DDZ20:
                    return 20;
                case DDZRoomType.DDZ100:
                    return 100;
                case DDZRoomType.DDZ200:
                    return 200;
                default:
                    return 200;
             }
        }
    }
}
