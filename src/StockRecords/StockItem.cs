/*
 * Holds one stock entry as plain mutable data. Each expression-bodied property reads and writes
 * one private field, with no checks and no derived values, so 金额 is not computed from 进货价 and 数量
 * and the caller must set it.
 */
using System;

namespace StockRecords
{
    internal class StockItem
    {
        /// <summary>
        /// Fields keep their defaults until assigned: DateTime.MinValue for the date, 0 for the
        /// numbers and null for the strings.
        /// </summary>
        private DateTime date;
        private float purchasePrice;
        private float amount;
        private int quantity;
        private string orderNumber;
        private string specification;
        private string productCode;
        private string name;
        private string color;
        private string unit;
        /// <summary>
        /// Exposed through 操作员; unlike SaleItem, this type has no remark, discount or sale-price
        /// field.
        /// </summary>
        private string operatorName;

        public string 操作员 {
            get => operatorName;
            set => operatorName = value;
        }

        public string 单号 {
            get => orderNumber;
            set => orderNumber = value;
        }

        public string 单位 {
            get => unit;
            set => unit = value;
        }

        public string 规格型号 {
            get => specification;
            set => specification = value;
        }

        public float 金额 {
            get => amount;
            set => amount = value;
        }

        public float 进货价 {
            get => purchasePrice;
            set => purchasePrice = value;
        }

        public string 名称 {
            get => name;
            set => name = value;
        }

        public DateTime 日期 {
            get => date;
            set => date = value;
        }

        public string 商品编码 {
            get => productCode;
            set => productCode = value;
        }

        public int 数量 {
            get => quantity;
            set => quantity = value;
        }

        public string 颜色 {
            get => color;
            set => color = value;
        }
    }
}
