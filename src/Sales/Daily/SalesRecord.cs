/*
 * Holds one day's sales figures (date, quantity, sales amount, total cost and total profit) in
 * plain fields exposed through get/set properties, and runs a shared startup routine whenever a
 * record is built. The properties do no validation or arithmetic, so callers set each figure
 * themselves.
 */
using System;

namespace Sales.Daily
{
    internal partial class SalesRecord
    {
        public float 成本合计
        {
            get
            {
                return totalCost;
            }
            set
            {
                totalCost = value;
            }
        }

        /// <summary>
        /// Stores whatever is assigned; it is not recomputed when 销售金额 or 成本合计 changes, so keeping
        /// profit consistent is up to the caller.
        /// </summary>
        public float 利润合计
        {
            get
            {
                return totalProfit;
            }
            set
            {
                totalProfit = value;
            }
        }

        public DateTime 日期
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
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

        public SalesRecord()
        {
            // The shared startup routine runs on every construction, so each new record repeats it.
            InitializeDependencies();
        }

        internal static bool IsReady()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Static, so it can also run without an instance; the constructor calls it on each
        /// construction.
        /// </summary>
        internal static void InitializeDependencies()
        {
            Startup2.StartupHelper.t5eYH85z25HFt();
        }

        /// <summary>
        /// Stays DateTime.MinValue until 日期 is assigned, because nothing else initializes it.
        /// </summary>
        private DateTime date;

        private float salesAmount;

        private float totalCost;

        private float totalProfit;

        private int quantity;
    }
}
