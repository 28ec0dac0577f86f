/*
 * Holds one purchase entry as plain mutable data: each public property reads and writes one
 * private backing field with no checks, so any value, including null strings or negative numbers,
 * is stored as given.
 */
using System;

namespace PurchaseRecords
{
    internal class PurchaseRecord
    {
        private DateTime _date;
        private float _purchasePrice;
        private float _amount;
        private int _quantity;
        private string _orderNumber;
        private string _productCode;
        private string _name;
        private string _unit;
        private string _operator;

        public string 操作员 { get => _operator; set => _operator = value; }
        public string 单号 { get => _orderNumber; set => _orderNumber = value; }
        public string 单位 { get => _unit; set => _unit = value; }
        /// <summary>
        /// This amount is stored on its own; nothing here derives it from the price and quantity.
        /// </summary>
        public float 金额 { get => _amount; set => _amount = value; }
        public float 进货价 { get => _purchasePrice; set => _purchasePrice = value; }
        public string 名称 { get => _name; set => _name = value; }
        public DateTime 日期 { get => _date; set => _date = value; }
        public string 商品编码 { get => _productCode; set => _productCode = value; }
        public int 数量 { get => _quantity; set => _quantity = value; }

        public PurchaseRecord()
        {
        }
    }
}
