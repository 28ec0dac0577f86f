/*
 * A plain property bag for one purchase receipt line: every member is an auto-property with no
 * checks, so values arrive exactly as they were set.
 */
using System;

namespace ProductModels
{
    /// <summary>One line of a purchase receipt, as SearchEngines.ProductRepository reads and writes it.</summary>
    internal class ProductItem
    {
        public int ID { get; set; }

        public string 单号 { get; set; }

        public string 编码 { get; set; }

        public string 名称 { get; set; }

        public string 规格型号 { get; set; }

        public string 颜色 { get; set; }

        public float 进货价 { get; set; }

        public string 单位 { get; set; }

        public int 数量 { get; set; }

        /// <summary>
        /// Stored as given; nothing here ties 金额 to 进货价 and 数量.
        /// </summary>
        public float 金额 { get; set; }

        public float 零售价 { get; set; }

        public string 类别 { get; set; }

        public string 品牌 { get; set; }
    }
}
