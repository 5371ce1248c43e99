using System;
using System.Collections.Generic;
using System.Linq;
using ZenroNex.Data;

namespace VeldeLia
{
    [Table(TableName="ShareGroupPrices")]
    public class ShareGroupPrices
    {
        int autoID;
        [Column(IsPrimary = true, IsIdentity = true, Name="AutoID")]
        public int AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }

        string name;
        /// <summary>
        /// Name and AutoID are both marked as primary, so the key spans both columns.
        /// </summary>
        [Column( IsPrimary = true, Name = "Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        string groupID;
        [Column( IsPrimary = false, Name="GroupID")]
        public string GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }

        string remarks;
        [Column( IsPrimary = false, Name="Remarks" )]
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        DateTime createTime;
        [Column( IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        string strPrices;
        [Column( IsPrimary = false, Name="StrPrices")]
        public string StrPrices
        {
            get { return strPrices; }
            set 
            {
                // The raw string is kept as given, and prices is rebuilt from it on every set, so
                // the two stay in step.
                strPrices = value;
                prices.Clear();
                if( !string.IsNullOrEmpty( value ) )
                {
                    string[] s = value.Split( new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries );
                    foreach( var item in s )
                    {
                        // float.Parse follows the current culture, and entries it rejects are
                        // dropped silently, so "1.5,x,,3" yields [1.5, 3].
                        try
                        {
                            prices.Add( float.Parse( item ) );
                        }
                        catch
                        { }
                    }
                }
            }
        }
        /// <summary>
        /// Indices past the end return the last price, so prices [1.5, 3] with index 5 give 3;
        /// with no prices at all every index gives 0.
        /// </summary>
        public float GetPrice(int index)
        {
            if (index >= prices.Count)
                return prices.Count == 0 ? 0 : prices[prices.Count - 1];
            return prices[index];
        }
        List<float> prices = new List<float>();
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Assigning StrPrices here relies on the prices field initializer having already created
        /// the list.
        /// </summary>
        public ShareGroupPrices()
        {
            StrPrices = string.Empty;
            prices = new List<float>();
            createTime = DateTime.Now;
        }
    }
}
