/*
 * Holds a mutable record of sales figures labelled by a month string. Five private fields are each
 * exposed through a property that reads and writes them unchanged, with no validation and no
 * derived values.
 */
namespace MonthlySales
{
    /// <summary>
    /// Internal by default, so only code in this assembly can create or read these records.
    /// </summary>
    class MonthlySalesRecord
    {
        private float salesAmount;
        private float costTotal;
        /// <summary>
        /// Stored as assigned, not computed from salesAmount and costTotal, so it stays 0 until a
        /// caller sets it.
        /// </summary>
        private float profitTotal;
        /// <summary>
        /// Free text with no format check; null until assigned.
        /// </summary>
        private string month;
        private int quantity;


        public float 成本合计
        {
            get
            {
                return costTotal;
            }
            set
            {
                costTotal = value;
            }
        }
        public float 利润合计
        {
            get
            {
                return profitTotal;
            }
            set
            {
                profitTotal = value;
            }
        }
        public int 数量
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }
        /// <summary>
        /// Any float is accepted, including negatives and NaN.
        /// </summary>
        public float 销售金额
        {
            get
            {
                return salesAmount;
            }
            set
            {
                salesAmount = value;
            }
        }
        public string 月份
        {
            get
            {
                return month;
            }
            set
            {
                month = value;
            }
        }
    }
}
