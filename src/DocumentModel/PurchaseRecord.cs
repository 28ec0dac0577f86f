using System;

namespace DocumentModel
{
    /// <summary>The header of a purchase receipt, as Purchasing.Receipts.ReceiptRepository reads and writes it.</summary>
    internal class PurchaseRecord
    {
        public int ID { get; set; }

        public string 单号 { get; set; }

        public DateTime 日期 { get; set; }

        public string 操作员 { get; set; }

        public int 数量 { get; set; }

        public float 本单金额 { get; set; }

        public string 供应商 { get; set; }

        public bool 审核 { get; set; }

        public string 备注 { get; set; }
    }
}
