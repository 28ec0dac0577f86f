/*
 * Holds one contact record in memory: an integer Id and six string fields, each behind a plain
 * get/set property with no checks; because the class is marked Serializable, its private fields
 * are what gets serialized.
 */
using System;
using System.Data.SqlServerCe;

namespace Contacts
{
    /// <summary>
    /// 往来单位档案数据模型
    /// </summary>
    [Serializable]
    class ContactRecord
    {
        
        /// <summary>
        /// Stays 0 until assigned.
        /// </summary>
        private int _ID;
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Like the other string fields, this one starts as null; setters accept null or empty
        /// values unchanged.
        /// </summary>
        private string _备注;
        /// <summary>
        /// 备注
        /// </summary>
        public string 备注 { get { return _备注; } set { _备注 = value; } }

        private string _编号;
        /// <summary>
        /// 编号
        /// </summary>
        public string 编号 { get { return _编号; } set { _编号 = value; } }

        private string _地址;
        /// <summary>
        /// 地址
        /// </summary>
        public string 地址 { get { return _地址; } set { _地址 = value; } }

        private string _电话;
        /// <summary>
        /// 电话
        /// </summary>
        public string 电话 { get { return _电话; } set { _电话 = value; } }

        private string _姓名;
        /// <summary>
        /// 姓名
        /// </summary>
        public string 姓名 { get { return _姓名; } set { _姓名 = value; } }

        private string _职务;
        /// <summary>
        /// 职务
        /// </summary>
        public string 职务 { get { return _职务; } set { _职务 = value; } }

        /// <summary>
        /// Leaves every field at its default, so callers fill in the properties after construction.
        /// </summary>
        public ContactRecord()
        {
        }
    }
}
