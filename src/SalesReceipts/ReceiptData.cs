using System;

namespace SalesReceipts
{
    /// <summary>The printed receipt's title, amounts and footer lines, as ReceiptBuilder.AppendSale reads them.</summary>
    internal class ReceiptData
    {
        public string 标题 { get; set; }

        public string 应收款 { get; set; }

        public string 实收款 { get; set; }

        public string 找零 { get; set; }

        public string 票尾一 { get; set; }

        public string 票尾二 { get; set; }
    }
}
