/*
 * Holds one login account: an ID, a user name, a password and 23 bool flags, each granting the
 * screen or right it is named after. [Serializable] lets the whole record be serialized as it
 * stands.
 */
using System;

namespace PosSystem
{
    /// <summary>
    /// A user who can log in, with one permission flag for each screen or right of that name.
    /// </summary>
    [Serializable]
    class CheckoutRecord
    {
        public int ID { get; set; }
        public String 用户名 { get; set; }
        public String 密码 { get; set; }
        /// <summary>
        /// Every flag defaults to false, so a new record grants nothing until a flag is set.
        /// </summary>
        public bool 商品销售 { get; set; }
        public bool 会员管理 { get; set; }
        public bool 商品进货 { get; set; }
        public bool 商品管理 { get; set; }
        public bool 销售明细 { get; set; }
        public bool 库存盘点 { get; set; }
        public bool 库存变动 { get; set; }
        public bool 钱箱管理 { get; set; }
        public bool 员工供应商管理 { get; set; }
        public bool 基本设置 { get; set; }
        public bool 商品属性 { get; set; }
        public bool 权限管理 { get; set; }
        public bool 数据维护 { get; set; }
        public bool 会员等级管理 { get; set; }
        public bool 结帐修改应收款 { get; set; }
        public bool 选择销售日期 { get; set; }
        public bool 促销管理 { get; set; }
        public bool 经营利润统计 { get; set; }
        public bool 销售统计 { get; set; }
        public bool 进货统计 { get; set; }
        public bool 员工业绩统计 { get; set; }
        public bool 会员升级 { get; set; }
        public bool 商品进出明细 { get; set; }
    }
}
