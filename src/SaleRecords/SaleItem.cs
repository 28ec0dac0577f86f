/*
 * Holds one sale line as plain mutable data. Each public property reads and writes exactly one
 * private field, with no validation, conversion or calculation between them, so callers fill and
 * read it one field at a time.
 */
using System;

namespace SaleRecords
{
    internal class SaleItem
    {
        /// <summary>
        /// Stays at DateTime.MinValue until 日期 is set, because nothing else here assigns it.
        /// </summary>
        private DateTime date;

        private float originalPrice;

        /// <summary>
        /// Kept apart from originalPrice and salePrice; no code here applies the discount to either
        /// price.
        /// </summary>
        private float discount;

        private float salePrice;

        /// <summary>
        /// Stored exactly as given through 金额 and never derived from salePrice and quantity here. A
        /// caller that changes 售价 or 数量 must set 金额 itself to keep the three consistent.
        /// </summary>
        private float amount;

        private int quantity;

        /// <summary>
        /// The string fields start as null, not as empty strings, until their properties are
        /// assigned.
        /// </summary>
        private string orderNumber;

        private string productCode;

        private string name;

        private string unit;

        private string salesperson;

        private string remark;

        public string 备注 {
            get {
                return remark;
            }
            set {
                remark=value;
            }
        }

        public string 单号 {
            get {
                return orderNumber;
            }
            set {
                orderNumber=value;
            }
        }

        public string 单位 {
            get {
                return unit;
            }
            set {
                unit=value;
            }
        }

        public float 金额 {
            get {
                return amount;
            }
            set {
                amount=value;
            }
        }

        public string 名称 {
            get {
                return name;
            }
            set {
                name=value;
            }
        }

        public DateTime 日期 {
            get {
                return date;
            }
            set {
                date=value;
            }
        }

        public string 商品编码 {
            get {
                return productCode;
            }
            set {
                productCode=value;
            }
        }

        public float 售价 {
            get {
                return salePrice;
            }
            set {
                salePrice=value;
            }
        }

        public int 数量 {
            get {
                return quantity;
            }
            set {
                quantity=value;
            }
        }

        public string 营业员 {
            get {
                return salesperson;
            }
            set {
                salesperson=value;
            }
        }

        public float 原价 {
            get {
                return originalPrice;
            }
            set {
                originalPrice=value;
            }
        }

        public float 折扣 {
            get {
                return discount;
            }
            set {
                discount=value;
            }
        }
    }
}
