using System;

namespace ZenroNex.Data
{
    /// <summary>
    /// 用于标识表列对应的属性.
    /// </summary>
    [AttributeUsage( AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Both flags default to false, so a bare [Column] marks a plain column that is neither key
        /// nor identity.
        /// </summary>
        private bool isPrimary = false;
        private bool isIdentity = false;
        private string name = null;
        /// <summary>
        /// 设置本属性是否是主键.
        /// </summary>
        public bool IsPrimary
        {
            get
            {
                return this.isPrimary;
            }
            set
            {
                this.isPrimary = value;
            }
        }

        /// <summary>
        /// 设置本属性是否对应数据表的标识（自增）列.
        /// </summary>
        public bool IsIdentity
        {
            get
            {
                return this.isIdentity;
            }
            set
            {
                // Stored independently of IsPrimary; this class never links the two flags.
                this.isIdentity = value;
            }
        }

        /// <summary>
        /// 对应的列名称,如果此项不设置（为null）则会查找同名字段.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Stored as given, so only null means no name.
                this.name = value;
            }
        }
    }
}
