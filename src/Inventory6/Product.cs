/*
 * Holds one product as plain settable properties with no checks of its own, so any value,
 * including a null string or a negative number, is kept exactly as assigned.
 */
using System;

namespace Inventory6
{
    /// <summary>The product master: one row of the product table, as ImportConfig.ProductRepository reads and writes it.</summary>
    internal class Product
    {
        public int ID { get; set; }

        public string 编码 { get; set; }

        public string 名称 { get; set; }

        public string 类别 { get; set; }

        public string 规格型号 { get; set; }

        public string 颜色 { get; set; }

        public string 品牌 { get; set; }

        /// <summary>
        /// This and the other price-like fields are single-precision floats, so a decimal amount
        /// such as 0.1 is stored only approximately.
        /// </summary>
        public float 进货价 { get; set; }

        public string 单位 { get; set; }

        public float 零售价 { get; set; }

        public int 数量 { get; set; }

        public int 下限 { get; set; }

        public float 折扣 { get; set; }

        public bool 赠品 { get; set; }

        public bool 会员折扣 { get; set; }

        public bool 会员积分 { get; set; }
    }
}
