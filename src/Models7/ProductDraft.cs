using System;

namespace Models7
{
    /// <summary>One line of the stock-take sheet, as ProductData.StockTakeRepository reads and writes it.</summary>
    internal class ProductDraft
    {
        public int ID { get; set; }

        public string 规格型号 { get; set; }

        public string 商品编码 { get; set; }

        public string 名称 { get; set; }

        public string 颜色 { get; set; }

        public float 零售价 { get; set; }

        public int 库存数 { get; set; }

        public int 实盘数 { get; set; }

        public int 差异数 { get; set; }

        public string 状态 { get; set; }

        public string 备注 { get; set; }

        /// <summary>The stocktake page's grid row the line was read from; not stored.</summary>
        public int 其他 { get; set; }
    }
}
